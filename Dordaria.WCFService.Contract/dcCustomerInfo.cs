/*
 * Carries an account number and a card number as serialized data members; the account service's
 * balance query takes it as its only argument.
 */
using System.Runtime.Serialization;

namespace Dordaria.WCFService.Contract
{   /// <summary>
    /// cusromerinfo DataContract
    /// </summary>
    [DataContract]
    public class dcCustomerInfo
    {
        /// <summary>
        /// Serialized through the properties below, which carry the DataMember attributes.
        /// </summary>
        private string accountNo;
        private string cardNo;
        
        [DataMember]
        public string AccountNo
        {
            get { return accountNo; }
            set { accountNo = value; }
        }

        [DataMember]
        public string CardNo
        {
            get { return cardNo; }
            set { cardNo = value; }
        }
        
    }
}
