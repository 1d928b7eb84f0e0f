/*
 * Keeps one in-memory balance, starting at 5000, that deposits, withdrawals and queries share
 * whatever account number they pass; each of them touches it under one static lock.
 */
using Dordaria.WCFService.Contract;
namespace Dordaria.WCFService.Service
{
    public class AccountService :IAccountService
    {
        private static decimal balance = 5000M;

        /// <summary>
        /// Guards balance, as concurrent calls each get their own instance.
        /// </summary>
        private static readonly object balanceLock = new object();

        public bool DepositByAccountNo(string AccountNo, decimal ammount)
        {
            // Negative amounts fail; zero succeeds and changes nothing.
            if (ammount < 0)
            {
                return false;
            }

            lock (balanceLock)
            {
                balance += ammount;
            }

            return true;

        }

        public bool WithdrawByAccountNo(string AccountNo, decimal ammount)
        {
            lock (balanceLock)
            {
                // Test and subtract share one lock, so two withdrawals can't both pass the same
                // check; 6000 against 5000 returns false.
                if (ammount < 0 || ammount > balance)
                {
                    return false;
                }

                balance -= ammount;
            }

            return true;
        }

        public decimal QueryByAccountNo(dcCustomerInfo dataContractValue)
        {
            string AccountNo = dataContractValue.AccountNo;

           
            // Locked because a decimal read is not atomic and could see a half-written update.
            lock (balanceLock)
            {
                return balance;
            }
        }


    }
}
