/*
 * Runs one command-line job against a DemoConnector. It is built like the 057 connector, except
 * that it is given no server address and no Insee instance, and its configuration folder is CONFIG
 * (args[0]) while temp and stats go to the system temp folder. A session is opened before the job
 * is looked at, so an unknown job still opens one. Beyond the 057 jobs it can download an acte,
 * and creer takes an explicit id and then searches for the new person. Exit codes are 2 for usage
 * or an unknown job, 1 for a refused session, and 0 otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BRINETRO.Interop.DemoConnector;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using Microsoft.Extensions.Logging;
using static Examples.InteropHost;

namespace Examples
{
    // 058: the Demo connector, created as the interop host does (its folders and configuration, a
    // logger factory); its data is read from CONFIG/Demo/*.xml, else from the files bundled in it.
    // Usage: 058 CONFIG USER PASSWORD JOB [ARGS]; every job opens the session first.
    //   session | dossiers TEXT [PAGE SIZE] | personnes TEXT [PAGE SIZE] | dossier ID | personne ID
    //   acte DOSSIER ACTE FILE | telecharger DOSSIER DOCUMENT FILE | charger DOSSIER FILE | creer ID NOM PRENOM | cti NUMBER | dossiers-cti PERSON
    public static class Part058
    {
        public static int Run(string[] args)
        {
            // Only the first four arguments are checked; each job reads its own further arguments
            // by index.
            if (args.Length < 4)
            {
                Console.WriteLine("usage: 058 CONFIG USER PASSWORD session|dossiers|personnes|dossier|personne|acte|telecharger|charger|creer|cti|dossiers-cti [ARGS]");
                return 2;
            }
            // Waits synchronously on the async body so that Run can return its int exit code.
            return RunAsync(args).GetAwaiter().GetResult();
        }

        private static async Task<int> RunAsync(string[] args)
        {
            using (var factory = LoggerFactory.Create(b => b.AddProvider(new ConsoleLog())))
            {
                // Only user and password are set; LraUrl stays at its default because the demo
                // data does not come from a server.
                var config = new LocalConfiguration { LraUserName = args[1], LraPassword = args[2] };
                var app = new ApplicationConfiguration { Config = args[0], Temp = Path.GetTempPath(), Stats = Path.GetTempPath() };
                var connector = new DemoConnector(app, config, factory);
                if (!await connector.OpenSession())
                {
                    Console.WriteLine("session refused");
                    return 1;
                }
                var search = args[3] == "dossiers" || args[3] == "personnes" || args[3] == "cti" || args[3] == "dossiers-cti";
                // Paging is read only for search jobs, and only when both PAGE and SIZE follow.
                // Example: personnes Martin 2 5 asks for page 2 of 5, while personnes Martin 2
                // gives page 1 of 30. Other jobs always use page 1 of 30, which creer reuses
                // below.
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
                        // The same LireDossier options as the other connector examples, so their
                        // outputs compare directly.
                        Xml(await connector.LireDossier(args[4], true, true, false));
                        break;
                    case "personne":
                        Xml(await connector.LirePersonne(args[4]));
                        break;
                    case "acte":
                        // Same copy as telecharger, but through TelechargerDossierActe with
                        // DOSSIER and ACTE as ids. FILE is overwritten if it exists.
                        using (var stream = await connector.TelechargerDossierActe(args[4], args[5]))
                        using (var file = File.Create(args[6]))
                            stream.CopyTo(file);
                        // Read after the usings have closed the file, so the length printed is
                        // what was written.
                        Console.WriteLine($"{new FileInfo(args[6]).Length} bytes written to {args[6]}");
                        break;
                    case "telecharger":
                        using (var stream = await connector.TelechargerDossierDocument(args[4], args[5]))
                        using (var file = File.Create(args[6]))
                            stream.CopyTo(file);
                        // As with the acte, the size is taken from the closed file.
                        Console.WriteLine($"{new FileInfo(args[6]).Length} bytes written to {args[6]}");
                        break;
                    case "charger":
                        using (var file = File.OpenRead(args[5]))
                            Console.WriteLine("document " + await connector.ChargerDossierDocument(args[4], new FichierType { nomFichier = Path.GetFileName(args[5]) }, file));
                        break;
                    case "creer":
                        // The caller chooses the id, and the intitule is built from NOM and PRENOM
                        // with a space between them. Example: creer P9 Martin Anne gives id P9 and
                        // intitule Martin Anne.
                        var personne = new PersonnePhysiqueType
                        {
                            id = args[4], intitule = args[5] + " " + args[6],
                            etatCivil = new PersonnePhysiqueTypeEtatCivil { nom = args[5], prenom = new System.Collections.Generic.List<PersonnePhysiqueTypeEtatCivilPrenom> { new PersonnePhysiqueTypeEtatCivilPrenom { numero = "1", Value = args[6] } }, civilite = EnumCivilite.M },
                        };
                        Console.WriteLine("personne " + await connector.CreerPersonne(personne));
                        // Searches by family name right after creation with the default page 1 of
                        // 30, since creer is not a search job. The output shows whether the new
                        // person can be found.
                        Print(await connector.ChercherPersonnes(args[5], page));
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
