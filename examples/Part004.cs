/*
 * Runs one of two console jobs chosen by the first argument and returns an exit code. The
 * "dossiers" job builds a UserPathes for an office chrono and prints its working folders, copy
 * paths, temporary folder and generated file names. The "logiciel" job builds a Logiciel
 * descriptor from the arguments, validates it and prints its text and trace forms. Any other first
 * argument prints the job list and returns 2.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Examples
{
    // The shared model of 004: an office's working folders and the calling software's descriptor.
    public static class Part004
    {
        /// <summary>
        /// Returns 0 on success, 1 when the software descriptor fails its rules, and 2 for an
        /// unknown job.
        /// </summary>
        public static int Run(string[] args)
        {
            // With no arguments the switch gets "" and falls to the default branch instead of
            // indexing an empty array.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "dossiers": // dossiers <chronoOffice> [validation]
                {
                    // The validation flag is set only when the third argument is exactly
                    // "validation". Any other value, or none, leaves it false.
                    var pathes = new UserPathes(args[1], args.Length > 2 && args[2] == "validation");
                    Console.WriteLine("Dossier de travail      : " + pathes.DossierLocalPath);
                    Console.WriteLine("Annexes externes        : " + pathes.AnnexesExternesLocalPath);
                    Console.WriteLine("Parametres du dossier   : " + pathes.DossierParametresLocalPath);
                    Console.WriteLine("Copie simple integrale  : " + pathes.CopieSimpleLocalPath(NatureDocument.CopieSimpleIntegraleAvecAnnexe));
                    Console.WriteLine("Copie simple sans annexe: " + pathes.CopieSimpleLocalPath(NatureDocument.CopieSimpleIntegraleSansAnnexe));
                    // Asks for the path of the executory copy numbered "2".
                    Console.WriteLine("Copie executoire n°2    : " + pathes.CopieExecutoireAvantDepotMicenLocalPath("2"));
                    Console.WriteLine("Dossier temporaire      : " + pathes.LocalTempPath.TempPath);
                    Console.WriteLine("Flux de la mention A1   : " + pathes.FluxMentionFilePath("A1"));
                    Console.WriteLine("Recueil NP              : " + pathes.LocalTempPath.RecueilNPFilePath("75001", "R1"));
                    Console.WriteLine("Nouveau PDF temporaire  : " + pathes.LocalTempPath.NewPdfRandomFileName());
                    return 0;
                }
                case "logiciel": // logiciel <LRA> <codeSSII> <codeLRA> <versionLRA> [baseAddressLRA] [baseAddressOSF]
                {
                    // Enum.Parse matches the LRA name with case sensitivity and throws on an
                    // unknown name. Optional arguments that were not given reach the constructor
                    // as null through Arg.
                    var logiciel = new Logiciel((LRA)Enum.Parse(typeof(LRA), args[1]), Arg(args, 2), Arg(args, 3), Arg(args, 4),
                        Arg(args, 5), Arg(args, 6), true);
                    // Validate runs before RulesValidated is read, so the printed flag and the
                    // exit code reflect the rule check.
                    logiciel.Validate();
                    Console.Write(logiciel.ToString());
                    Console.WriteLine("Valide : " + logiciel.RulesValidated);
                    Console.Write(logiciel.ToTrace());
                    // Any value other than true, including false, gives exit code 1.
                    return logiciel.RulesValidated == true ? 0 : 1;
                }
                default:
                    Console.WriteLine("jobs: dossiers, logiciel");
                    return 2;
            }
        }

        /// <summary>
        /// Reads an optional argument and returns null past the end of the array. For example, with
        /// four arguments Arg(args, 5) is null.
        /// </summary>
        private static string Arg(string[] args, int i) => args.Length > i ? args[i] : null;
    }
}
