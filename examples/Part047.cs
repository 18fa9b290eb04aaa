/*
 * Exercises the shared Perval models from the command line. A property saved in the office
 * database is read back, and its parcels and main address are converted to Perval models and
 * validated. A deed copy in the 2003 word-processing XML format is anonymised and its paragraphs
 * printed. A PDF is carried through a container as bytes and as base64, then checked against a
 * size limit. Only the import job needs the database: it calls Setup, which rebuilds the schema
 * and seeds one country and one commune, before it saves the property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.PervalBien.Common;
using ZalsaRen.Common.IO;
using ZalsaRen.WinNotaires.Business;

namespace Examples
{
    // Part 047 (Perval common models). Jobs:
    //   import [odbc]            a property with its address and parcels saved in the office database (MariaDB copy of
    //                            part 043), then its parcels and address imported as Perval models and validated
    //   anonymiser [file names]  a Word 2003 XML copy of a deed anonymised (the parties' names, the spouse wording);
    //                            without a file, a small copy is written first
    //   base64 [pdf]             a PDF kept in a PdfContainer as bytes and as base64, and its size checked
    public static class Part047
    {
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            // With no argument the switch gets an empty string and falls through to the usage
            // message, which returns 2.
            switch (args.Length > 0 ? args[0] : "")
            {
                // The connection string comes from the second argument, then the
                // RALBENEX_MARIADB_ODBC environment variable, then DefaultOdbc.
                case "import": return Import(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc);
                // Everything after the job name is passed on: a file first, then any names to
                // hide.
                case "anonymiser": return Anonymiser(args.Skip(1).ToArray());
                case "base64": return Base64(args.Length > 1 ? args[1] : null);
                default:
                    Console.WriteLine("usage: 047 import [odbc] | anonymiser [file.xml name...] | base64 [file.pdf]");
                    return 2;
            }
        }

        /// <summary>
        /// The host's part: a Winnot.ini naming the database and folders, found through the registry
        /// (as part 043's program does), and the schema of part 043 created.
        /// </summary>
        public static void Setup(string odbc, string name)
        {
            // Files go to a donnees subfolder of a temp folder named after name. The settings file
            // is then found through both the registry value and ParametresIni.WinIni.
            string dir = Path.Combine(Path.GetTempPath(), name);
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"),
                "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
            string sql;
            // Comment lines are removed before splitting on ';', so each statement begins with its
            // keyword.
            using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
            using (StreamReader r = new StreamReader(s))
                sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                // For "CREATE TABLE TOPAD (" words[1] is TABLE and words[2] is TOPAD, so the table
                // is dropped before it is created and a rerun starts from empty tables.
                string[] words = statement.Split(new[] { ' ', '\n', '\r', '(' }, StringSplitOptions.RemoveEmptyEntries);
                WinnotDB.Connection.ExecuteSQL("DROP " + words[1] + " IF EXISTS " + words[2]);
                WinnotDB.Connection.ExecuteSQL(statement);
            }
            // Seed rows for the import: country 99100 for FRANCE, and the commune with department
            // 45, commune code 234 and postal code 45000, which the address in Maison uses.
            WinnotDB.Connection.ExecuteSQL("INSERT INTO PAYS (PAYS_CODE, PAYS_LIB, PAYS_CE) VALUES ('99100', 'FRANCE', 1)");
            WinnotDB.Connection.ExecuteSQL("INSERT INTO TOPAD (CODE_DEP, CODE_COM, LIB_COM, CODE_SAGES, CODEPOSTAL) VALUES ('45', '234', 'ORLEANS', '4504P01', '45000')");
        }

        /// <summary>A house in Orléans with its street address and two parcels, saved and read back.</summary>
        public static Bien Maison()
        {
            Bien bien = new Bien(ZalsaRen.WinNotaires.Common.TypeBien.BienClassique) { Texte = "Maison 4 rue Jeanne d'Arc" };
            Adresse adresse = bien.Adresses.ImportAdresse("", "", "45000", "ORLEANS");
            adresse.VoieNumero = "4";
            adresse.VoieType = "RUE";
            adresse.VoieNom = "Jeanne d'Arc";
            bien.Cadastres.Add(new Cadastre(bien) { Section = "BK", Numero = "87", Ares = 5, Centiares = 12 });
            // A second parcel with hectares as well as ares and centiares, so the import gets two
            // parcels and every area unit filled.
            bien.Cadastres.Add(new Cadastre(bien) { Section = "BK", Numero = "88", Hectares = 1, Ares = 2, Centiares = 3 });
            // Save reports failure with false, and the job stops instead of importing an unsaved
            // property.
            if (!bien.Save()) throw new InvalidOperationException("bien non enregistré");
            // Read back by Id so the import sees the parcels and address as they were stored.
            return Bien.GetBien(bien.Id);
        }

        private static int Import(string odbc)
        {
            Setup(odbc, "winnot047");
            Bien bien = Maison();
            var cadastres = new ObservableCollection<CadastrePerval>();
            // The importer fills the collection passed in rather than returning a new one.
            ImportCadastresFromWinnot.GetBienCadastresPerval(cadastres, bien);
            foreach (CadastrePerval c in cadastres)
                Console.WriteLine("cadastre {0} {1}: surface {2} m2, pays {3} ({4})", c.Section, c.Numero, c.SurfaceSection, c.Pays, c.CodePays);
            AdressePerval adresse = ImportCadastresFromWinnot.GetAdressePerval(bien.Adresses.GetAdressePrincipale());
            Console.WriteLine("adresse: {0} {1} {2}, {3} {4}, commune {5}{6}, pays {7}", adresse.NumeroVoie, adresse.TypeVoie, adresse.Voie,
                adresse.CodePostal, adresse.Localite, adresse.CodeDepartement, adresse.CodeCommune, adresse.CodePays);
            // The address is checked against the Perval4_1 ruleset, and every message is printed
            // without merging duplicates.
            var results = ZalsaRen.Common.Validation.ValidationFactory.CreateValidatorFromAttributes(typeof(AdressePerval), "Perval4_1").Validate(adresse);
            Console.WriteLine("validation Perval4_1: {0}", results.IsValid ? "valide" : string.Join(" | ", results.Select(r => r.Key + ": " + r.Message)));
            return 0;
        }

        /// <summary>A Word 2003 XML copy of a deed with the parties' names and a spouse's wording.</summary>
        public static string CopieActe(string file)
        {
            // Three paragraphs: the first two hold party names and a spouse's wording, and the
            // third holds none, so the output shows what anonymising leaves alone. The path is
            // returned so the call can be used inline.
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<w:wordDocument xmlns:w=\"http://schemas.microsoft.com/office/word/2003/wordml\"><w:body>" +
                "<w:p><w:r><w:t>Monsieur Paul DURAND-MARTIN, retraité,</w:t></w:r><w:r><w:t> et Madame Julie Leroy</w:t></w:r></w:p>" +
                "<w:p><w:r><w:t>Monsieur Paul DURAND-MARTIN, époux de Madame Anne Petit demeurant à Orléans</w:t></w:r></w:p>" +
                "<w:p><w:r><w:t>Le bien est situé 4 rue Jeanne d'Arc.</w:t></w:r></w:p></w:body></w:wordDocument>", Encoding.UTF8);
            return file;
        }

        private static int Anonymiser(string[] args)
        {
            string file = args.Length > 0 ? args[0] : CopieActe(Path.Combine(Path.GetTempPath(), "copie-acte-047.xml"));
            // Without arguments the sample copy is written to the temp folder and four default
            // names are hidden.
            List<string> parties = args.Length > 1 ? args.Skip(1).ToList() : new List<string> { "Paul", "DURAND-MARTIN", "Julie", "Leroy" };
            WordTools.Anonymize(file, parties);
            Console.WriteLine("{0} anonymisé:", file);
            // Each paragraph's text is rebuilt by joining its text runs. Matching on local names
            // ignores the namespace prefix.
            foreach (var t in System.Xml.Linq.XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "p"))
                Console.WriteLine("  " + string.Concat(t.Descendants().Where(e => e.Name.LocalName == "t").Select(e => e.Value)));
            return 0;
        }

        private static int Base64(string pdf)
        {
            if (pdf == null)
            {
                // With no file given, a minimal PDF is written to the temp folder.
                pdf = Path.Combine(Path.GetTempPath(), "exemple-047.pdf");
                File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n");
            }
            var container = new PdfContainer { PdfBytes = Files.StreamFile(pdf, false) };
            Console.WriteLine("{0}: {1} octets, base64 {2}", pdf, container.PdfBytes.Length,
                container.PdfBase64.Length > 60 ? container.PdfBase64.Substring(0, 60) + "..." : container.PdfBase64);
            // Round trip: a new container is set from the base64 alone, and its bytes are compared
            // with the original's.
            var copie = new PdfContainer { PdfBase64 = container.PdfBase64 };
            Console.WriteLine("relu depuis le base64: {0}", copie.PdfBytes.SequenceEqual(container.PdfBytes) ? "identique" : "différent");
            string erreurs;
            // Checks the bytes against a limit of 1500, which the label reads as Ko. On refusal,
            // the error text from CheckPdfSize is printed.
            Console.WriteLine("taille limite 1500 Ko: {0}", PdfTools.CheckPdfSize(container.PdfBytes, 1500, out erreurs) ? "acceptée" : erreurs);
            return 0;
        }
    }
}
