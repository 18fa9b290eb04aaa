using System;
using System.IO;
using System.Linq;
using Ralbenex.WinNotaires.AASE.Common;
using Ralbenex.WinNotaires.Data;

namespace Examples
{
    // Part 040 (the AAE/MICEN editor folders). Winnot.ini is written in a working folder (data and temporary
    // folders under it); LinkOSF=OUI in it selects the web-service mode. Jobs:
    //   dossiers          the editor folder layout created; the folders are listed
    //   nettoyer          a stray file dropped in the layout, the layout cleaned and created again
    //   scans <acte> <fichier> [titre]   a scanned document copied for a deed, then the deed's scans listed
    public static class Part040
    {
        public static int Run(string[] args)
        {
            string dir = Path.Combine(Path.GetTempPath(), "winnot040");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nLinkOSF=NON\r\n");
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
            switch (args.Length > 0 ? args[0] : "")
            {
                case "dossiers":
                    PathEditeurAase.CreatePathEditeurIfNotExist();
                    Console.WriteLine("mode OSF: {0}", Utils.ModeCommunicationOSF());
                    Lister(dir);
                    return 0;
                case "nettoyer":
                    PathEditeurAase.CreatePathEditeurIfNotExist();
                    File.WriteAllText(Path.Combine(PathEditeurAase.DepotActeMicen.PathRetention, "ancien.xml"), "<flux/>");
                    PathEditeurAase.CleanDirectory(PathEditeurAase.PathEditeurServeur);
                    Console.WriteLine("fichiers restants: {0}", Directory.GetFiles(PathEditeurAase.PathEditeurServeur, "*", SearchOption.AllDirectories).Length);
                    Console.WriteLine("dossiers: {0}", Directory.GetDirectories(PathEditeurAase.PathEditeurServeur, "*", SearchOption.AllDirectories).Length);
                    return 0;
                case "scans" when args.Length > 2:
                    ScannerHelper.CopierMicenDocumentsFromScanner(args[1], args.Length > 3 ? args[3] : "", Path.GetFullPath(args[2]));
                    var scans = new ScannedDocuments(args[1]);
                    scans.Load();
                    foreach (var s in scans.Liste)
                        Console.WriteLine("{0} \"{1}\" ajouté le {2:g} vu: {3}", s.Name, s.Title, s.DateAjout, s.Vu);
                    scans.SetAllAsVu();
                    scans.Load();
                    Console.WriteLine("non vus après lecture: {0}", scans.ListeNonVus.Count);
                    return 0;
                default:
                    Console.WriteLine("usage: 040 dossiers | nettoyer | scans <acte> <fichier> [titre]");
                    return 2;
            }
        }

        private static void Lister(string dir)
        {
            foreach (string d in Directory.GetDirectories(dir, "*", SearchOption.AllDirectories).OrderBy(d => d))
                Console.WriteLine(d.Substring(dir.Length));
        }
    }
}
