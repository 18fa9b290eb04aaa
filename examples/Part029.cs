/*
 * Runs one GED job chosen by the first argument. The jobs cover typing an index value by its field
 * type, saving a copy of a document built from a file, checking an export folder and its free
 * space, describing a library and the scopes a user may reach, adding a document with index
 * values, and listing minutes by signature year. When RALBENEX_SQLSERVER is set, its connection
 * string is registered for both the GED and secunav sections before any job runs. Any exception
 * ends the job with exit code 1 after its whole inner chain is printed. An unknown job prints
 * usage and returns 2.
 */
using System;
using System.IO;
using System.Linq;
using Ralbenex.Common;
using Ralbenex.Common.SecuNav;
using Ralbenex.GED.Common;
using Ralbenex.GED.Metier;

namespace Examples
{
    // Part 029 (GED, with 028's settings and rights). Jobs:
    //   index <TEXTE|LONG|DATE|ENTIER|LOGIQUE|CHOIX|GUID> <valeur>   an index value typed by its field
    //   copie <fichier> <copie>                       a document made from the file, saved as a copy
    //   export-verifier <dossier> <octets>            the export checks (folder, free disk space)
    //   bibliotheque <code> [login]                   a library: fields, rights codes, scopes the user may reach
    //   document <bibliothèque> <fichier> [champ=valeur]...   add a document with its index values
    //   minutes <année début> <année fin> [dossier]   minutes by signature year, exported to the folder if given
    // The last three need the GED and secunav bases (SQL Server): connection from RALBENEX_SQLSERVER or the config.
    public static class Part029
    {
        public static int Run(string[] args)
        {
            string conn = Environment.GetEnvironmentVariable("RALBENEX_SQLSERVER");
            // Only a non-empty variable overrides the configuration, and both sections then get
            // the same string.
            if (!string.IsNullOrEmpty(conn))
            {
                RalbenexConfManager.SetConnectionString("Ralbenex.GED", conn, false);
                RalbenexConfManager.SetConnectionString("Ralbenex.Common.SecuNav", conn, false);
            }
            try
            {
                // A missing job name falls to the usage branch. A missing job argument throws
                // IndexOutOfRangeException, which the catch reports with code 1.
                switch (args.Length > 0 ? args[0] : "")
                {
                    case "index":
                        DocIndex index = new DocIndex();
                        // Enum.Parse takes the TYPE_CHAMP member name from args[1] (case-sensitive
                        // here, and a numeric string is also accepted) and stores it as a short.
                        // An unknown name throws ArgumentException.
                        index.Champ = new Champ { Code = "VALEUR", IdTypeChamp = (short)(TYPE_CHAMP)Enum.Parse(typeof(TYPE_CHAMP), args[1]) };
                        index.ValeurAsString = args[2];
                        Console.WriteLine("Colonne " + index.Champ.NomColStockageDb + " : " + index.ValeurAsObject + " (affiché \"" + index.ValeurAsString + "\", recherche " + index.OperateurDeRecherche + ")");
                        return 0;
                    case "copie":
                        // The whole file is read into memory, and only its file name, without the
                        // folder, becomes the document name.
                        Document doc = new Document { Nom = Path.GetFileName(args[1]), Contenu = File.ReadAllBytes(args[1]) };
                        doc.EnregistrerCopieSous(args[2]);
                        Console.WriteLine("Copie de " + doc.Nom + " (type " + doc.Type + ", " + doc.Contenu.Length + " octets) : " + args[2]);
                        return 0;
                    case "export-verifier":
                        // Neither check's result is read: only an exception from one of them,
                        // reported by the catch, keeps the success line from printing.
                        ExportManager.VerifierCheminRepertoire(args[1]);
                        // args[2] is the required byte count; non-numeric text throws
                        // FormatException and a value beyond long's range throws
                        // OverflowException.
                        ExportManager.VerifierEspaceDisqueDisponible(args[1], long.Parse(args[2]));
                        Console.WriteLine("Export possible dans " + args[1]);
                        return 0;
                    case "bibliotheque":
                        Bibliotheque bib = Bibliotheque.LoadInstanceFromCode(args[1]);
                        // An unknown code is a null result rather than an exception, so it gets
                        // its own message and code 1.
                        if (bib == null) { Console.WriteLine("Bibliothèque inconnue"); return 1; }
                        Console.WriteLine(bib.Nom + " : " + bib.NbDocuments + " documents, champs " + string.Join(", ", bib.Champs.Select(c => c.Code + " (" + c.NomColStockageDb + ")")));
                        Console.WriteLine("Droits : " + bib.CodeDroitLectureSurPerimetre + ", " + bib.CodeDroitEcritureSurPerimetre);
                        // Accessible scopes are listed only when a login is given as the third
                        // argument.
                        if (args.Length > 2)
                            Console.WriteLine("Périmètres accessibles : " + string.Join(", ", bib.ObtenirPerimetresAccessibles(Utilisateur.Load(args[2]), false)));
                        return 0;
                    case "document":
                        Bibliotheque cible = Bibliotheque.LoadInstanceFromCode(args[1]);
                        if (cible == null) { Console.WriteLine("Bibliothèque inconnue"); return 1; }
                        Document nouveau = new Document { Nom = Path.GetFileName(args[2]), Contenu = File.ReadAllBytes(args[2]) };
                        // The document is added to the library first; each index value is then
                        // attached with the field the library finds for its code.
                        cible.AjouterDocument(nouveau);
                        foreach (string paire in args.Skip(3))
                            nouveau.AjouterIndex(cible.ObtenirChamp(paire.Split('=')[0]), paire.Substring(paire.IndexOf('=') + 1));
                        Console.WriteLine("Document " + nouveau.Id + " ajouté : " + string.Join(", ", nouveau.ListerIndex(true).Select(i => i.Champ.Code + "=" + i.ValeurAsString)));
                        return 0;
                    case "minutes":
                        var minutes = Document.ChargerMinutesAvecFiltreSurDateSignature(int.Parse(args[1]), int.Parse(args[2]));
                        // The list is handed to every export and counted at the end; any entry
                        // makes the exit code 1.
                        var erreurs = new RalbenexList<Exception>();
                        foreach (Document minute in minutes)
                        {
                            Console.WriteLine(minute.Nom + " : " + minute.Libelle);
                            // Minutes are exported only when a fourth argument gives the target
                            // folder; otherwise they are just listed.
                            if (args.Length > 3)
                                minute.ExporterSurDisque(args[3], erreurs);
                        }
                        Console.WriteLine(minutes.Count + " minutes, " + erreurs.Count + " erreurs d'export");
                        return erreurs.Count == 0 ? 0 : 1;
                    default:
                        Console.WriteLine("usage: 029 index|copie|export-verifier|bibliotheque|document|minutes ...");
                        return 2;
                }
            }
            catch (Exception ex)
            {
                // Walks from the outer exception to the innermost, printing one line per level, so
                // a wrapped database error shows its root cause.
                for (Exception e = ex; e != null; e = e.InnerException)
                    Console.WriteLine(e.GetType().Name + " : " + e.Message);
                return 1;
            }
        }
    }
}
