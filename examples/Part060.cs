using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BRINETRO.Interop.ObnodexConnector;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using Microsoft.Extensions.Logging;
using static Examples.InteropHost;

namespace Examples
{
    // 060: the Obnodex connector, created as the interop host does (its configuration, a logger
    // factory and the host's INSEE table). Its back end is the office's SQL Server database, found
    // through Xpertwin.ini on a Windows desktop: elsewhere the session is refused. Usage:
    // 060 SERVER USER PASSWORD JOB [ARGS]; "adresse LINE" splits an address line as the connector
    // does; every other job opens the session first.
    //   session | dossiers TEXT [PAGE SIZE] | personnes TEXT [PAGE SIZE] | dossier ID | personne ID | bien ID
    //   telecharger DOSSIER ELEMENT FILE | charger DOSSIER FILE | cti NUMBER | dossiers-cti PERSON
    public static class Part060
    {
        public static int Run(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("usage: 060 SERVER USER PASSWORD session|adresse|dossiers|personnes|dossier|personne|bien|telecharger|charger|cti|dossiers-cti [ARGS]");
                return 2;
            }
            return RunAsync(args).GetAwaiter().GetResult();
        }

        private static async Task<int> RunAsync(string[] args)
        {
            using (var factory = LoggerFactory.Create(b => b.AddProvider(new ConsoleLog())))
            {
                var config = new LocalConfiguration { LraUrl = args[0], LraUserName = args[1], LraPassword = args[2] };
                var connector = new ObnodexConnector(config, factory, new Insee());
                if (args[3] == "adresse")
                {
                    var voie = connector.ParseAdresse1(args[4]);
                    Console.WriteLine(voie == null ? "no street" : $"numero={voie.numero} extension={voie.extensionNumero} typeVoie={voie.typeVoie} voie={voie.voie}");
                    return 0;
                }
                if (!await connector.OpenSession())
                {
                    Console.WriteLine("session refused");
                    return 1;
                }
                var search = args[3] == "dossiers" || args[3] == "personnes" || args[3] == "cti" || args[3] == "dossiers-cti";
                var page = new RequetePaginee { NumeroPage = search && args.Length > 6 ? int.Parse(args[5]) : 1, TaillePage = search && args.Length > 6 ? int.Parse(args[6]) : 30 };
                switch (args[3])
                {
                    case "session":
                        Console.WriteLine("session open, office " + await connector.SessionInfo());
                        break;
                    case "dossiers":
                        Print(await connector.ChercherDossiers(args[4], page));
                        break;
                    case "personnes":
                        Print(await connector.ChercherPersonnes(args[4], page));
                        break;
                    case "cti":
                        Print(await connector.ChercherPersonnesCti(args[4], page));
                        break;
                    case "dossiers-cti":
                        Print(await connector.ChercherPersonnesDossiersCti(args[4], page));
                        break;
                    case "dossier":
                        Xml(await connector.LireDossier(args[4], true, true, false));
                        break;
                    case "personne":
                        Xml(await connector.LirePersonne(args[4]));
                        break;
                    case "bien":
                        Xml(await connector.LireBien(args[4]));
                        break;
                    case "telecharger":
                        using (var stream = await connector.TelechargerDossierDocument(args[4], args[5]))
                        using (var file = File.Create(args[6]))
                            stream.CopyTo(file);
                        Console.WriteLine($"{new FileInfo(args[6]).Length} bytes written to {args[6]}");
                        break;
                    case "charger":
                        using (var file = File.OpenRead(args[5]))
                            Console.WriteLine("document " + await connector.ChargerDossierDocument(args[4], new FichierType { nomFichier = Path.GetFileName(args[5]) }, file));
                        break;
                    default:
                        Console.WriteLine("unknown job " + args[3]);
                        return 2;
                }
                return 0;
            }
        }
    }
}
