/*
 * Exercises the preliminary agreement layer in four jobs. Complet builds one fully filled
 * agreement, which valider checks against both rulesets through Resultats and xml serialises
 * through a controller; neither job uses the database. Import and Retour first call Setup, which
 * writes Winnot.ini, points the registry at it and recreates every schema object. Import builds a
 * file, deed, designation and property and fills a controller from them. Retour saves three sent
 * agreements, drops three return messages in the office's reception folder and lets
 * TraitementRetour update the agreements.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.AvantContrat.Business;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AvantContrat;

namespace Examples
{
    // Part 041 (the preliminary agreement). Jobs:
    //   valider        an agreement for a house validated per ruleset (AvantContrat2010, AvantContrat2010Warning),
    //                  first incomplete, then complete
    //   xml            the complete agreement serialised to the perval-bien.org XML
    //   import [odbc]  an agreement filled from a deed of the office database (MariaDB copy of part 043): the sale
    //                  price and furniture of its designation, the house; saved, read back and serialised
    //   retour [odbc]  the returned messages of the office's reception folder processed: agreements sent, then an
    //                  acknowledgement, a negative notice and a request for details received; states, errors, history
    public static class Part041
    {
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "valider": return Valider();
                // Serialisation takes a controller, so the agreement from Complet is set as its
                // AvantContratBusiness; no database is used.
                case "xml": Console.WriteLine(SerialisationAvantContrat.SerializeToString(new AvantContratController { AvantContratBusiness = Complet() })); return 0;
                // The connection string is the second argument, else RALBENEX_MARIADB_ODBC, else
                // DefaultOdbc; retour uses the same order.
                case "import": return Import(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc);
                case "retour": return Retour(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc);
                default:
                    Console.WriteLine("usage: 041 valider | xml | import [odbc] | retour [odbc]");
                    return 2;
            }
        }

        /// <summary>A house sold 250 000 € by an agency, to a private buyer, free of occupation.</summary>
        public static AvantContratBusiness Complet()
        {
            var ac = new AvantContratBusiness();
            ac.Identifiant.Crpcen = "45001";
            ac.Identifiant.Numero = "AVC-2026-001";
            ac.DateSignature = new DateTime(2026, 11, 20);
            ac.Origine = EnumOrigineAvantContrat.A;
            ac.Finance.Prix = 250000;
            ac.Finance.CommissionAgence.PresenceMontantAnnexe = true;
            ac.Finance.CommissionAgence.Montant = 9000;
            ac.Nature.Propriete.TypePropriete4_1 = EnumTypePropriete4_1._100PctPleinePropriete;
            ac.Nature.Jouissance.Occupation = EnumOccupation.Libre;
            ac.Acquereurs.Add(new Acquereur { Qualite = EnumQualite.PA });
            ac.Adresse.Numero = "4";
            ac.Adresse.TypeVoie = EnumTypeVoie.RUE;
            ac.Adresse.Voie = "Jeanne d'Arc";
            ac.Adresse.CodePostal = "45000";
            ac.Adresse.Localite = "ORLEANS";
            // The property type is set to MA, and the house of the designation is filled below
            // through the local maison reference.
            ac.Designation.TypeBien = EnumTypeLogement.MA;
            Maison maison = ac.Designation.Maison;
            maison.TypeMaison = EnumTypeMaison.MaisonDeVille;
            maison.SousSol = EnumOni.Non;
            maison.Copropriete = EnumOni.Non;
            maison.SurfaceTerrain = 512;
            maison.NombreNiveau = 2;
            maison.Construction.Annee = "1975";
            maison.Logement.Usage = EnumUsageLogement.HA;
            maison.Logement.NombrePieces = 5;
            maison.Logement.SurfaceHabitable = 120;
            return ac;
        }

        public static string Resultats(AvantContratBusiness ac, string ruleset)
        {
            // The validator is built from the validation attributes of AvantContratBusiness for
            // the named ruleset only, so the same agreement can pass one ruleset and fail the
            // other.
            ValidationResults results = ValidationFactory.CreateValidatorFromAttributes(typeof(AvantContratBusiness), ruleset).Validate(ac);
            // With no failure the result is "valide"; otherwise each failure becomes "key:
            // message", Distinct drops repeated lines and the rest are joined with " | ".
            return results.IsValid ? "valide" : string.Join(" | ", results.Select(r => r.Key + ": " + r.Message).Distinct());
        }

        private static int Valider()
        {
            // Only the signing date is set on the incomplete agreement, so the rulesets report the
            // fields it lacks; Complet() then gives the filled one.
            var incomplet = new AvantContratBusiness { DateSignature = new DateTime(2026, 11, 20) };
            foreach (var ac in new[] { incomplet, Complet() })
            {
                Console.WriteLine(ac == incomplet ? "avant-contrat incomplet:" : "avant-contrat complet:");
                foreach (string ruleset in new[] { RulesetNames._2010, RulesetNames._2010Warning })
                    Console.WriteLine("  {0}: {1}", ruleset, Resultats(ac, ruleset));
            }
            return 0;
        }

        /// <summary>
        /// The host's part: a Winnot.ini naming the database and folders, found through the registry
        /// (as part 043's program does), and the schema of part 043 created.
        /// </summary>
        private static void Setup(string odbc)
        {
            string dir = Path.Combine(Path.GetTempPath(), "winnot041");
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            // Unlike part 043's Setup, the data folder is the working folder itself, and the
            // reception folder that Retour creates sits inside it.
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + dir +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
            string sql;
            using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
            using (StreamReader r = new StreamReader(s))
                sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            // Empty pieces, such as the one after the final ';', are skipped.
            foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                string[] words = statement.Split(new[] { ' ', '\n', '\r', '(' }, StringSplitOptions.RemoveEmptyEntries);
                // Each object is dropped before it is created. For "CREATE TABLE AASE (...", words
                // holds CREATE, TABLE, AASE, which gives "DROP TABLE IF EXISTS AASE". Because '('
                // is a separator, "AASE(" still yields the bare name. The results are not checked,
                // so a refused statement does not stop the loop.
                WinnotDB.Connection.ExecuteSQL("DROP " + words[1] + " IF EXISTS " + words[2]);
                WinnotDB.Connection.ExecuteSQL(statement);
            }
        }

        private static int Import(string odbc)
        {
            Setup(odbc);
            Dossier dossier = new Dossier { Nom = "VENTE DURAND / MARTIN" };
            // The file is saved first so that its number exists for the deed's Dosnum, and the
            // deed is saved before the designation that refers to its number.
            dossier.Save();
            Acte acte = new Acte { Dosnum = dossier.Num, Nom1 = "Compromis" };
            acte.Save();
            new DesignationActe { ActNum = acte.Num, Code = "MAISON", Texte = "Une maison", PrixVente = 250000, Prxm = 4000 }.Save();
            Bien bien = new Bien(TypeBien.BienClassique) { Texte = "Maison 4 rue Jeanne d'Arc" };
            // The address is imported with empty street lines and only the postal code and town.
            // The number, street type and street name are then set on the returned address before
            // the property is saved.
            ZalsaRen.WinNotaires.Business.Adresse adresse = bien.Adresses.ImportAdresse("", "", "45000", "ORLEANS");
            adresse.VoieNumero = "4";
            adresse.VoieType = "RUE";
            adresse.VoieNom = "Jeanne d'Arc";
            bien.Save();

            // Document number 1 is the key that Load(1) uses below to read the agreement back.
            var controller = new AvantContratController { NumeroDocument = 1, NumeroDossier = dossier.Num, NumeroActe = acte.Num };
            // The sale data come from the deed and its designation, then the property and its
            // address, into the controller's agreement before Save.
            ImportFromWinNot.DonneesVenteFromActe(controller, acte);
            ImportFromWinNot.FromBien(controller, bien);
            Console.WriteLine("enregistré: {0}", controller.Save());
            AvantContratController relu = AvantContratController.Load(1);
            AvantContratBusiness ac = relu.AvantContratBusiness;
            Console.WriteLine("avant-contrat {0} du document {1}, acte {2}: prix {3}, meubles {4}, bien {5}, état {6}", relu.Numero, relu.NumeroDocument,
                relu.NumeroActe, ac.Finance.Prix, ac.Finance.MontantMeubles.Montant, relu.NumeroBien, relu.Etat);
            Console.WriteLine("adresse: {0} {1} {2}, {3} {4}", ac.Adresse.Numero, ac.Adresse.TypeVoie, ac.Adresse.Voie, ac.Adresse.CodePostal, ac.Adresse.Localite);
            return 0;
        }
    
        private static int Retour(string odbc)
        {
            Setup(odbc);
            string reception = Path.Combine(Path.GetTempPath(), "winnot041", "reception");
            Directory.CreateDirectory(reception);
            // Leftover files are deleted so that only the three messages written below are
            // processed.
            foreach (string fichier in Directory.GetFiles(reception)) File.Delete(fichier);
            // The office settings cache is reset before Current is read and again after Save.
            // Current is therefore read fresh, and the next reader sees the new reception folder.
            ParametresEtude.ResetCache();
            ParametresEtude office = ParametresEtude.Current;
            office.RepertoireReceptionTAV2005 = reception;
            office.Save();
            ParametresEtude.ResetCache();
            // Three agreements are saved as sent: documents 4101 to 4103, on deeds 1 to 3
            // (document minus 4100) of file 7. This gives the return messages outbound agreements
            // to match.
            foreach (decimal doc in new decimal[] { 4101, 4102, 4103 })
                new AvantContratController { NumeroDocument = doc, NumeroDossier = 7, NumeroActe = doc - 4100, Etat = AvantContratEtat.EnvoyeEnCoursDeTraitement }.Save();
            const string ns = "xmlns='http://perval-bien.org/acte'";
            // Each message names its outbound agreement in identifiant_message_aller, built here
            // as AVC_, the document number and _ADM. This one acknowledges the integration of 4101
            // and gives an integration date.
            File.WriteAllText(Path.Combine(reception, "ar.xml"), "<retour " + ns + "><accuse_reception_integration><identifiant_message_aller>AVC_4101_ADM</identifiant_message_aller>" +
                "<date_integration>2026-12-01</date_integration></accuse_reception_integration></retour>");
            // The next two messages are a negative notice for 4102, with one error on the prix
            // field, and a request for details for 4103 about the surface field.
            File.WriteAllText(Path.Combine(reception, "atn.xml"), "<retour " + ns + "><avis_traitement_negatif><identifiant_message_aller>AVC_4102_ADM</identifiant_message_aller>" +
                "<erreur><champ>prix</champ><commentaire>Prix absent</commentaire></erreur></avis_traitement_negatif></retour>");
            File.WriteAllText(Path.Combine(reception, "drc.xml"), "<retour " + ns + "><demande_renseignements_complementaires><identifiant_message_aller>AVC_4103_ADM</identifiant_message_aller>" +
                "<demande_renseignements><champ>surface</champ><commentaire>Surface ?</commentaire></demande_renseignements></demande_renseignements_complementaires></retour>");
            // TraitementRetour works on the messages of the office's reception folder; its return
            // value is printed as is.
            Console.WriteLine("messages retour traités: {0}", TraitementRetourAvantContrat.TraitementRetour());
            foreach (decimal doc in new decimal[] { 4101, 4102, 4103 })
            {
                AvantContratController ac = AvantContratController.Load(doc);
                // Erreurs may be null and is then printed as empty; its line breaks become spaces
                // so each agreement stays on one line.
                Console.WriteLine("avant-contrat {0} du document {1}: {2}, intégré le {3:d}, erreurs: {4}", ac.Numero, ac.NumeroDocument, ac.Etat, ac.DateIntegration,
                    (ac.Erreurs ?? string.Empty).Replace(Environment.NewLine, " ").Trim());
            }
            // Message files found anywhere under the history folder are printed relative to it.
            foreach (string fichier in Directory.GetFiles(ParametresIni.RepertoireHistoriqueTeleactes, "*.xml", SearchOption.AllDirectories))
                Console.WriteLine("historique: {0}", fichier.Substring(ParametresIni.RepertoireHistoriqueTeleactes.Length));
            return 0;
        }
    }
}
