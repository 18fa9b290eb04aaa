/*
 * Recreates the NUMERO and AASE tables from the schema embedded beside WinnotDB and records a
 * filing for file 42 with its XML document and simple copy PDF. It then reads back every filing of
 * file 42 with its pieces and looks the last piece up by its number. The setup steps come first
 * because the filing, the document helper and the factory all depend on Winnot.ini, named through
 * ParametresIni.WinIni and the registry value. The files must also be on disk before
 * AaseDocsFactory reads the filings back.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.AAE.PiecesController;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;

namespace Examples
{
    // Part 037 (the AAE pieces of a file). The office database is the MariaDB copy of part 043 (its AASE table
    // is created from 043's schema); Winnot.ini is written in a working folder. Job:
    //   pieces [odbc]   a filing of file 42 with its AAE XML (one annex from the document selector) kept in the
    //                   file's archive and its simple copy PDF; the filings and pieces of file 42 listed, and a
    //                   piece found again from its number
    public static class Part037
    {
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            if (args.Length < 1 || args[0] != "pieces") { Console.WriteLine("usage: 037 pieces [odbc connection string]"); return 2; }
            // The connection string is the second argument, else the RALBENEX_MARIADB_ODBC
            // environment variable, else DefaultOdbc.
            string odbc = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc;
            string dir = Path.Combine(Path.GetTempPath(), "winnot037");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");

            string schema;
            // Lines starting with "--" are dropped before the split on ';', so a comment can
            // neither hide the start of a CREATE statement nor split one at a semicolon it
            // contains.
            using (var r = new StreamReader(typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql")))
                schema = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            foreach (string table in new[] { "NUMERO", "AASE" })
            {
                // The trailing space stops a table whose name only begins with NUMERO or AASE from
                // matching; First throws InvalidOperationException when the schema has no such
                // statement.
                string create = schema.Split(';').Select(s => s.Trim())
                    .First(s => s.StartsWith("CREATE TABLE " + table + " "));
                WinnotDB.Connection.ExecuteSQL("DROP TABLE IF EXISTS " + table);
                WinnotDB.Connection.ExecuteSQL(create);
            }

            string annexe = Path.Combine(dir, "plan.pdf");
            File.WriteAllText(annexe, "%PDF-1.4 plan");
            var aase = new AaseBase { NumeroDossier = 42, NumeroActe = 5, NumeroDocument = 7, Titre = "Vente DURAND / MARTIN" };
            Console.WriteLine("dépôt enregistré: {0}", aase.Save());
            // The document written under the helper's name for document 7 lists one annex pointing
            // at the plan PDF above. SaveDocumentWinnot then keeps it under file 42, document 7,
            // deed 5, the same numbers as the filing.
            File.WriteAllText(Path.Combine(ParametresBDD.RepertoireTemporaire, WinnotDocumentHelper.GetDocumentName("D", 7)),
                "<Aase><AnnexesMicenContainer><SelecteurId>S1</SelecteurId><SelecteurMicenFile><FilePath>" + annexe +
                "</FilePath><Titre>Plan</Titre><Descriptif>Plan cadastral</Descriptif></SelecteurMicenFile></AnnexesMicenContainer></Aase>");
            WinnotDocumentHelper.SaveDocumentWinnot("D", 42, 7, 5, "");
            // The folder name is CrpcenEtudePourTeleacte followed by file 42 and deed 5, separated
            // by spaces.
            string documents = Path.Combine(ParametresIni.RepertoireDesDonnees, "EditeurAASE", "Documents", Parametres.CrpcenEtudePourTeleacte + " 42 5");
            Directory.CreateDirectory(documents);
            File.WriteAllText(AaseDocsFactory.GetMinutePdfPath(documents, true), "%PDF-1.4 minute");

            AaseDocs docs = AaseDocsFactory.GetFromDossier(42);
            foreach (AaseDoc doc in docs)
            {
                Console.WriteLine("dépôt {0} {1}", doc.Numero, doc.Titre);
                foreach (MicenPiece p in doc.MicenPieces)
                    Console.WriteLine("  pièce {0}: {1} - {2} ({3}) {4}", p.Numero, p.TitreDocument, p.DescriptionDocument, p.NatureMicenPiece, p.DocumentPath);
            }
            // LastOrDefault gives null when no filing has a piece, and the lookup is then skipped;
            // a number GetPiece does not find prints an empty path through ?.
            MicenPiece piece = docs.SelectMany(d => d.MicenPieces).LastOrDefault();
            if (piece != null)
                Console.WriteLine("pièce {0} retrouvée: {1}", piece.Numero, AaseDocsFactory.GetPiece(piece.Numero)?.DocumentPath);
            return 0;
        }
    }
}
