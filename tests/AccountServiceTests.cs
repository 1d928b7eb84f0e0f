/*
 * checks AccountService deposits, withdrawals and refusals on account 7 by hosting it through
 * Program.Open and calling it over a BasicHttpBinding channel, while bulk parallel calls go to new
 * in-process AccountService instances; the tests expect both paths to see one balance, so each
 * test reads it first and asserts relative to it
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using Dordaria.WCFService.Contract;
using Dordaria.WCFService.Service;
using Xunit;

namespace Dordaria.WCFService.Tests
{
    /// <summary>
    /// each test hosts AccountService on its own port and calls it over the wire; one class, as
    /// the balance is shared
    /// </summary>
    public class AccountServiceTests : IDisposable
    {
        static int port = 8740;
        readonly ServiceHost host;
        readonly IAccountService account;

        public AccountServiceTests()
        {
            // port is static and pre-incremented, so the first test instance listens on 8741 and
            // each later one on the next port
            string address = "http://localhost:" + ++port + "/AccountService";
            host = Program.Open(address);
            account = ChannelFactory<IAccountService>.CreateChannel(new BasicHttpBinding(), new EndpointAddress(address));
        }

        public void Dispose()
        {
            host.Close();
        }

        decimal Balance()
        {
            return account.QueryByAccountNo(new dcCustomerInfo { AccountNo = "7" });
        }

        [Fact]
        public void DepositRaisesTheBalance()
        {
            decimal before = Balance();
            Assert.True(account.DepositByAccountNo("7", 100M));
            Assert.Equal(before + 100M, Balance());
            // 4 threads times 250000 deposits of 1 add 1000000, so together with the earlier 100
            // the balance rises by 1000100
            Parallel.For(0, 4, t => { for (int i = 0; i < 250000; i++) new AccountService().DepositByAccountNo("7", 1M); });
            Assert.Equal(before + 1000100M, Balance());
        }

        [Fact]
        public void WithdrawLowersTheBalanceDownToZero()
        {
            decimal before = Balance();
            Assert.True(account.WithdrawByAccountNo("7", 100M));
            Assert.Equal(before - 100M, Balance());
            // before - 100 is exactly what remains, so this withdrawal must succeed and leave zero
            Assert.True(account.WithdrawByAccountNo("7", before - 100M));
            Assert.Equal(0M, Balance());
            account.DepositByAccountNo("7", 1000000M);
            Parallel.For(0, 4, t => { for (int i = 0; i < 250000; i++) new AccountService().WithdrawByAccountNo("7", 1M); });
            Assert.Equal(0M, Balance());
            // restores the starting balance for later tests
            account.DepositByAccountNo("7", before);
        }

        [Fact]
        public void RefusedAmountsLeaveTheBalance()
        {
            decimal before = Balance();
            Assert.False(account.DepositByAccountNo("7", -1M));
            Assert.False(account.WithdrawByAccountNo("7", -1M));
            Assert.False(account.WithdrawByAccountNo("7", before + 1M));
            Assert.Equal(before, Balance());
        }
    }
}
