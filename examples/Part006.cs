/*
 * Runs one of three console jobs that write to the library's logs and then show what was logged.
 * "trace" and "tracepdf" each send a message to a different trace writer. "erreur" builds an error
 * event from an office chrono, a Micen chrono, an event and an error code, then prints its
 * messages. After each job, Montrer finds the most recently written matching XML file beside the
 * assembly that defines Trace and prints its first entry.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Evenements.Log;

namespace Examples
{
    // 006: the XML trace log beside the assembly, and the error event sent to the drafting software.
    public static class Part006
    {
        /// <summary>
        /// Returns 0 after a job has run and 2 for an unknown job.
        /// </summary>
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "trace": // trace <message>
                    Trace.TraceInformation(args[1]);
                    // The wildcard lets several trace files match. Montrer keeps the one written
                    // last.
                    Montrer("Ralbenex.GALRONEX.Trace.Xml*");
                    return 0;
                case "tracepdf": // tracepdf <message>
                    TracePDFNet.TraceInformation(args[1]);
                    Montrer("Ralbenex.GALRONEX.TracePdfNet.Xml");
                    return 0;
                case "erreur": // erreur <chronoOffice> <chronoMicen> <Evenements> <Erreurs> [message]
                {
                    // Evenements is written out in full because the imported namespace
                    // Ralbenex.GALRONEX.Modele.Evenements has the same simple name as the enum.
                    // The message defaults to "". A seventh argument is wrapped in an
                    // InvalidOperationException and passed as the inner error; without one, null
                    // is passed.
                    var erreur = OSFErreurArgs.OSFError(args[1], args[2],
                        (Ralbenex.GALRONEX.Modele.Enumerations.Evenements)Enum.Parse(typeof(Ralbenex.GALRONEX.Modele.Enumerations.Evenements), args[3]),
                        (Erreurs)Enum.Parse(typeof(Erreurs), args[4]), args.Length > 5 ? args[5] : "", false,
                        args.Length > 6 ? new InvalidOperationException(args[6]) : null);
                    Console.WriteLine("Evenement : " + erreur.Evenement);
                    Console.WriteLine("Message detaille : " + erreur.MessageErreurDetaille);
                    Console.WriteLine("Message : " + erreur.FriendlyMessage);
                    Montrer("Ralbenex.GALRONEX.Trace.Xml*");
                    return 0;
                }
                default:
                    Console.WriteLine("jobs: trace, tracepdf, erreur");
                    return 2;
            }
        }

        // Prints the trace file and its newest entry.
        private static void Montrer(string motif)
        {
            // The log files are looked for in the folder of the assembly that declares Trace, not
            // in the working directory.
            string dossier = Path.GetDirectoryName(typeof(Trace).Assembly.Location);
            // Sorts the matches by last write time, newest first. First throws if no file matches
            // the pattern.
            string fichier = Directory.GetFiles(dossier, motif).OrderByDescending(File.GetLastWriteTime).First();
            Console.WriteLine("Trace : " + fichier);
            // Prints the first child element of the root, and throws if the root has none.
            Console.WriteLine(XDocument.Load(fichier).Root.Elements().First());
        }
    }
}
