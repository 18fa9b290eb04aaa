using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.WCFContract.Extension;

namespace Ralbenex.GALRONEX.WCFContract.Host
{
    /// <summary>
    /// The OSF signing service's start (its host program is not in the first commit): opens SignatureContractService
    /// where WCFConnecteur reaches it, REST/JSON at ServicesAddresses.WCFBaseAddressOSF(null, "9002") and SOAP beside
    /// it (.../MICEN/OSFService/SOAP), and runs until stopped (Ctrl+C).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            using (ServiceHost host = Open("9002"))
            {
                foreach (var endpoint in host.Description.Endpoints)
                    Console.WriteLine(endpoint.Address.Uri);
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
                host.Terminer();
            }
            return 0;
        }

        public static ServiceHost Open(string port)
        {
            var rest = new Uri(ServicesAddresses.WCFBaseAddressOSF(null, port));
            var host = new ServiceHost(new SignatureContractService());
            host.AddServiceEndpoint(typeof(ISignatureContract), new WebHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max }, rest)
                .Behaviors.Add(new WebHttpBehavior());
            host.AddServiceEndpoint(typeof(ISignatureContract), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max }, new Uri(rest, "SOAP"));
            host.UseTaskOperations();
            host.Open();
            return host;
        }
    }
}
