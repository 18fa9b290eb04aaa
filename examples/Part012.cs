using System;
using System.Threading;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.WCFContract;

namespace Examples
{
    // The drafting software's side of the signing service (OSF): WCFConnecteur calls the service opened by its start
    // (mono 012_RalbenexGALRONEXWCFContractHost/bin/Debug/Ralbenex.GALRONEX.WCFContract.Host.exe), and
    // WCFConnecteurCallback opens the callback host that receives the service's notices.
    public static class Part012
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "rappels": // rappels [secondes]: opens the callback host and prints the notices it receives
                {
                    using (var callback = new WCFConnecteurCallback())
                    {
                        callback.OnDocumentReceived += (p, r) => { Console.WriteLine("Document  : " + p.NatureDocument + " " + p.IdentifiantDocument + " (" + p.ChronoOffice + ")"); r.SetSuccess(); };
                        callback.OnValidationReceived += (p, r) => { Console.WriteLine("Validation: " + p.ChronoOffice + " acte valide " + p.ActeASignerValide); r.SetSuccess(); };
                        callback.OnErreur += (p, r) => { Console.WriteLine("Erreur    : " + p.ChronoOffice + " " + p.CodeErreur + " " + p.MessageErreur); r.SetSuccess(); };
                        callback.OnEvenementSimple += (p, r) => { Console.WriteLine("Evenement : " + p.ChronoOffice + " " + p.Evenement); r.SetSuccess(); };
                        callback.InitializeServiceHostManager();
                        Console.WriteLine("BaseAddressLRA: " + callback.BaseAddressLRA);
                        Thread.Sleep(TimeSpan.FromSeconds(args.Length > 1 ? int.Parse(args[1]) : 60));
                    }
                    return 0;
                }
                default:
                    Console.WriteLine("jobs: rappels [secondes]");
                    return 2;
            }
        }

        private static WCFConnecteur Connecteur() => new WCFConnecteur(CommunicationTechnology.REST, ServicesAddresses.WCFBaseAddressOSF(null, "9002"));
    }
}
