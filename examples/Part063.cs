/*
 * Runs one job of the Signature connector from the command line and turns its result into console
 * output and an exit code. Run checks that the four fixed arguments are present and then blocks on
 * RunAsync. RunAsync builds the connector from the URL and credentials, opens the session, and
 * only then dispatches on the job name in args[3]. The search jobs share one paging request built
 * from optional arguments, and the read jobs hand their result to the Print or Xml helper. The two
 * file jobs move a document between the connector and a local file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BRINETRO.Interop.SignatureConnector;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using Microsoft.Extensions.Logging;
using static Examples.InteropHost;

namespace Examples
{
    // 063: the Signature connector, created as the interop host does (its configuration, a logger
    // factory and the host's INSEE table) against the Signature API (its stand-in:
    // stubs/SignatureServer). Usage: 063 URL USER PASSWORD JOB [ARGS]; every job opens the session first.
    //   session | dossiers TEXT [PAGE SIZE] | personnes TEXT [PAGE SIZE] | dossier ID | personne ID | bien ID
    //   actes TEXT | biens TEXT | telecharger DOSSIER DOCUMENT FILE [NATURE] | charger DOSSIER FILE | creer NOM PRENOM | dossiers-cti PERSON
    public static class Part063
    {
        /// <summary>
        /// Exit codes are 2 for a usage error or an unknown job, 1 when the session is refused, and
        /// 0 otherwise; connector failures surface as exceptions.
        /// </summary>
        public static int Run(string[] args)
        {
            // Only URL, USER, PASSWORD and JOB are counted here; each job reads its own extra
            // arguments from args[4] onwards.
            if (args.Length < 4)
            {
                Console.WriteLine("usage: 063 URL USER PASSWORD session|dossiers|personnes|dossier|personne|bien|telecharger|charger|creer|actes|biens|dossiers-cti [ARGS]");
                return 2;
            }
            // GetAwaiter().GetResult() blocks the synchronous entry point, and it rethrows the
            // task's own exception rather than an AggregateException.
            return RunAsync(args).GetAwaiter().GetResult();
        }

        private static async Task<int> RunAsync(string[] args)
        {
            // The logger factory lives until the job ends, so the connector can log through it
            // while it runs.
            using (var factory = LoggerFactory.Create(b => b.AddProvider(new ConsoleLog())))
            {
                var config = new LocalConfiguration { LraUrl = args[0], LraUserName = args[1], LraPassword = args[2] };
                var app = new ApplicationConfiguration { Config = Path.GetTempPath(), Temp = Path.GetTempPath(), Stats = Path.GetTempPath() };
                var connector = new SignatureConnector(app, config, factory, new Insee());
                // Every job needs an open session, including the session job itself, so a refusal
                // stops the run before any dispatch.
                if (!await connector.OpenSession())
                {
                    Console.WriteLine("session refused");
                    return 1;
                }
                var search = args[3] == "dossiers" || args[3] == "personnes" || args[3] == "actes" || args[3] == "biens" || args[3] == "dossiers-cti";
                // PAGE and SIZE are used only when both are given: "dossiers smith 2 50" has seven
                // arguments and gives page 2 of size 50, while "dossiers smith 2" has six and
                // keeps the defaults, page 1 of size 30. A value that is not a number makes
                // int.Parse throw.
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
                    case "actes":
                        Print(await connector.ChercherActes(args[4], page));
                        break;
                    case "biens":
                        Print(await connector.ChercherBiens(args[4], page));
                        break;
                    case "dossiers-cti":
                        Print(await connector.ChercherPersonnesDossiersCti(args[4], page));
                        break;
                    case "dossier":
                        Xml(await connector.LireDossier(args[4], true, true, false));
                        break;
                    case "personne":
                        Xml(await connector.LirePersonne(args[4], true));
                        break;
                    case "bien":
                        Xml(await connector.LireBien(args[4]));
                        break;
                    case "telecharger":
                        // NATURE is optional at args[7] and is passed as null when absent.
                        // File.Create overwrites an existing FILE.
                        using (var stream = await connector.TelechargerDossierDocument(args[4], args[5], args.Length > 7 ? args[7] : null))
                        using (var file = File.Create(args[6]))
                            stream.CopyTo(file);
                        // The size is read after both streams are disposed, so it counts
                        // everything that was flushed to the file.
                        Console.WriteLine($"{new FileInfo(args[6]).Length} bytes written to {args[6]}");
                        break;
                    case "charger":
                        // The file stays open until the upload has been awaited. Only its file
                        // name, without the folder, is sent as nomFichier.
                        using (var file = File.OpenRead(args[5]))
                            Console.WriteLine("document " + await connector.ChargerDossierDocument(args[4], new FichierType { nomFichier = Path.GetFileName(args[5]) }, file));
                        break;
                    case "creer":
                        // The new person gets only a surname, one first name numbered "1", and a
                        // fixed Monsieur civility.
                        var personne = new PersonnePhysiqueType
                        {
                            etatCivil = new PersonnePhysiqueTypeEtatCivil { nom = args[4], prenom = new System.Collections.Generic.List<PersonnePhysiqueTypeEtatCivilPrenom> { new PersonnePhysiqueTypeEtatCivilPrenom { numero = "1", Value = args[5] } }, civilite = EnumCivilite.Monsieur },
                        };
                        Console.WriteLine("personne " + await connector.CreerPersonne(personne));
                        break;
                    // An unknown job name is found only after the session has been opened.
                    default:
                        Console.WriteLine("unknown job " + args[3]);
                        return 2;
                }
                return 0;
            }
        }
    }
}
