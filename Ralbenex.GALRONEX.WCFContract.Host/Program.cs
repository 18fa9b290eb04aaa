using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;
using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.WCFContract.Extension;

namespace Ralbenex.GALRONEX.WCFContract.Host
{
    /// <summary>
    /// The OSF signing service's start (its host program is not in the first commit): opens SignatureContractService
    /// where WCFConnecteur reaches it, REST/JSON at ServicesAddresses.WCFBaseAddressOSF(null, "9002") and SOAP beside
    /// it (.../MICEN/OSFService/SOAP), and runs until stopped (Ctrl+C). It does the OSF's part for ProjetSignature
    /// without windows: runs the back-office requests it hands over and prints its messages.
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

        private static bool _branche;

        public static ServiceHost Open(string port)
        {
            Brancher();
            var rest = new Uri(ServicesAddresses.WCFBaseAddressOSF(null, port));
            var host = new ServiceHost(new SignatureContractService());
            host.AddServiceEndpoint(typeof(ISignatureContract), new WebHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max }, rest)
                .Behaviors.Add(new WebHttpBehavior());
            host.AddServiceEndpoint(typeof(ISignatureContract), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max }, new Uri(rest, "SOAP"));
            host.UseTaskOperations();
            host.Open();
            return host;
        }

        private static void Brancher()
        {
            if (_branche) return;
            _branche = true;
            // The OSF runs on French desktops: the back office's dates (dd/MM/yyyy) are read in that culture.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            var ps = ProjetSignature.Instance;
            EventHandler<OSFEventArgs> executer = (s, e) => (s as ServiceRequestViewModelBase)?.ExecuteServiceAction().GetAwaiter().GetResult();
            ps.OnServiceRequestView += executer;
            ps.OnServiceAsyncRequestView += executer;
            // The key the step expects, read from the connected card (the OpenTrust stand-in: OPENTRUST_CARD).
            ps.OnRelireCleRealAttendue += (s, e) =>
            {
                var vm = (RelireCleAttendueViewModel)s;
                CleRealManager.Instance.LireCleReal();
                vm.Success = CleRealManager.Instance.CleRealPresente && (vm.CrpcenAttendu == null || CleRealManager.Instance.Crpcen == vm.CrpcenAttendu);
                vm.DescriptionEchec = vm.Success ? null : CleRealManager.Instance.CleRealPresente ? "Une clé de l'office " + vm.CrpcenAttendu + " est attendue" : CleRealManager.Instance.LastErreur;
            };
            // The key connected at the start (a notary's key may get the deeds for their copies).
            ps.LireCleReal();
            ps.OnMessageView += (s, e) => Console.WriteLine("Message : " + (s as MessageViewModel)?.Message);
            // The OSF program's window closes with the dossier, whatever closed it (a fermer request, a refused opening, a
            // copy made): the project is closed (ProjetSignature.Close resets it), so that another dossier may follow.
            ps.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(ps.ProjectOpened)) ps.Close(null, false).GetAwaiter().GetResult(); };
            ps.OnDossierCompleted += (s, e) => Console.WriteLine("Dossier : " + ((e as OSFErreurArgs)?.FriendlyMessage ?? (e as OSFEventArgs)?.ToString()));
        }
    }
}
