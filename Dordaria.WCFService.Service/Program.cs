using System;
using System.ServiceModel;
using Dordaria.WCFService.Contract;

namespace Dordaria.WCFService.Service
{
    /// <summary>
    /// hosts AccountService over SOAP until Enter is pressed
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// opens a host for AccountService with one BasicHttpBinding endpoint at the address
        /// </summary>
        public static ServiceHost Open(string address)
        {
            ServiceHost host = new ServiceHost(typeof(AccountService));
            host.AddServiceEndpoint(typeof(IAccountService), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://localhost:8733/AccountService";
            ServiceHost host = Open(address);
            Console.WriteLine("AccountService listens at " + address);
            Console.ReadLine();
            host.Close();
        }
    }
}
