using System.ServiceModel;

namespace Dordaria.WCFService.Contract
{
    /// <summary>
    /// the service contract of account service
    /// </summary>
    [ServiceContract]
    public interface IAccountService
    {
        /// <summary>
        /// deposit the account
        /// </summary>
        [OperationContract]
        bool DepositByAccountNo(string AccountNo, decimal ammount);
        /// <summary>
        /// withdraw the account
        /// </summary>
        [OperationContract]
        bool WithdrawByAccountNo(string AccountNo, decimal ammount);

        /// <summary>
        /// query the balance of the account.
        /// </summary>
        [OperationContract]
        decimal QueryByAccountNo(dcCustomerInfo dataContractValue);

    }
}
