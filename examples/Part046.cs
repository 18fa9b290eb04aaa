/*
 * Builds property-sale declarations and runs them through the declaration library from the command
 * line. One declaration is filled by hand and then validated and serialised; another is imported
 * from a sale deed stored in the office database; and return flows dropped in the office's
 * reception folder are processed against deposits saved beforehand. The database jobs share Setup,
 * which writes a settings file, points the registry and the settings class at it, rebuilds the
 * schema and empties the reception folder, and it must run before any record is saved. Jobs return
 * 0 on success, 1 when no questionnaire was written and 2 for an unknown job.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.PervalBien.Business;
using Ralbenex.WinNotaires.PervalBien.Business.Redaction;
using Ralbenex.WinNotaires.PervalBien.Business.Retour;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;

namespace Examples
{
    // Part 046 (the Perval declaration). Jobs:
    //   valider            a declaration for a house validated per ruleset (Perval2008, Perval2008Warning),
    //                      first incomplete, then complete
    //   xml [fichier]      the complete declaration serialised to the Perval 2008 XML (to the file, else shown)
    //   acte [odbc]        a declaration built from a sale deed of the office database (MariaDB copy of part 043): its
    //                      parties, house, price and loan; validated and serialised to the 2008 XML
    //   questionnaire      the description questionnaire of a house written through Word (the Word stand-in:
    //                      no Word here, so no questionnaire)
    //   retour [odbc]      the returned flows of the office's reception folder processed: a deposit saved in the
    //                      office database (MariaDB copy of part 043), an acknowledgement, a negative notice and
    //                      a request for details received; the deposit's state, errors and history shown
    public static class Part046
    {
        /// <summary>
        /// Last fallback for the connection string of the database jobs.
        /// </summary>
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            // With no argument the switch gets an empty string and falls through to the usage
            // message.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "valider": return Valider();
                case "xml":
                    // With a file name the declaration is written to that file and the call's
                    // result is printed; otherwise the XML itself goes to the console.
                    if (args.Length > 1)
                        Console.WriteLine("écrit: {0}", SerialisationDescriptifPerval2008.Serialize(Complet(), args[1]));
                    else
                        Console.WriteLine(SerialisationDescriptifPerval2008.SerializeToString(Complet()));
                    return 0;
                case "questionnaire": return Questionnaire();
                // The connection string comes from the second argument first, then from the
                // RALBENEX_MARIADB_ODBC environment variable, then from DefaultOdbc.
                case "acte": return DepuisActe(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc);
                case "retour": return Retour(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc);
                default:
                    Console.WriteLine("usage: 046 valider | xml [fichier] | acte [odbc] | questionnaire | retour [odbc]");
                    return 2;
            }
        }

        /// <summary>A house of Orléans sold 250 000 € by a private seller to a private buyer, free of occupation.</summary>
        public static Descriptif Complet()
        {
            var d = new Descriptif();
            d.IdentifiantImmeuble = "B4500112";
            d.DateSignature = new DateTime(2026, 11, 20);
            d.NomRedacteur = "Me DURAND";
            d.PrixTransaction = 250000;
            d.NatureMutation = EnumNatureMutation.VenteDeGreAGre;
            d.NatureFormaliteDepotActe = EnumNatureFormaliteDepotActe.Vente;
            d.TypePropriete = EnumTypePropriete.Pleine_propriete;
            d.CodeOccupation = EnumOccupation.Libre;
            d.TypeNegociation = EnumTypeNegociation.Particulier;
            d.EtiquettePerformance = EnumEtiquetteEnergie.D;
            d.EtiquetteClimat = EnumEtiquetteClimat.E;
            d.TauxTVA = 0;
            d.Vendeurs.Add(new Vendeur { Identifiant = "V1", Qualite = QualitePersonne.Particulier, StatutMatrimonial = EnumSituationMatrimoniale.Marie,
                Profession = "Retraité", CategorieSocioProfesionnelle = EnumProfession2008.Retraite });
            d.Vendeurs[0].Nationalites.Add("99100");
            d.Acquereurs.Add(new Acquereur { Identifiant = "A1", Qualite = QualitePersonne.Particulier, StatutMatrimonial = EnumSituationMatrimoniale.Celibataire,
                Profession = "Ingénieur", CategorieSocioProfesionnelle = EnumProfession2008.Cadre_et_profession_liberale });
            d.Acquereurs[0].Nationalites.Add("99100");
            d.Selecteur.TypeBien = EnumTypeBienPerval.MaisonIndividuelle;
            d.Selecteur.IsBienEnCopropriete = EnumOni.Non;
            Maison maison = d.Selecteur.Maison;
            maison.TypeMaison = EnumTypeMaison.MaisonDeVille;
            maison.SurfaceHabitable = 120;
            maison.NombreNiveau = 2;
            maison.NombrePiecesPrincipales = 5;
            maison.NombreSdb = 1;
            maison.UsageMaison = EnumUsageLogement.Habitation;
            maison.EpoqueConstruction = EnumEpoqueConstruction._1970_1980;
            return d;
        }

        /// <summary>
        /// Builds a validator from the attributes that belong to the given ruleset and returns
        /// "valide", or each distinct "key: message" pair joined by " | ", so a rule reported twice
        /// for the same key shows only once.
        /// </summary>
        public static string Resultats(Descriptif d, string ruleset)
        {
            ValidationResults results = ValidationFactory.CreateValidatorFromAttributes(typeof(Descriptif), ruleset).Validate(d);
            return results.IsValid ? "valide" : string.Join(" | ", results.Select(r => r.Key + ": " + r.Message).Distinct());
        }

        private static int Valider()
        {
            // An empty declaration, so the first pass shows what each ruleset reports on missing
            // data.
            var incomplet = new Descriptif();
            foreach (var d in new[] { incomplet, Complet() })
            {
                // Reference comparison picks the label: only the empty instance is equal to
                // incomplet.
                Console.WriteLine(d == incomplet ? "déclaration incomplète:" : "déclaration complète:");
                foreach (string ruleset in new[] { "Perval2008", "Perval2008Warning" })
                    Console.WriteLine("  {0}: {1}", ruleset, Resultats(d, ruleset));
            }
            return 0;
        }

        /// <summary>
        /// A sale deed (library VTE) of a house at Orléans, sold 250 000 € (4 000 € of furniture) by Claire MARTIN to Paul
        /// DURAND with a 150 000 € loan, as the office database holds it.
        /// </summary>
        public static Acte Vente()
        {
            // The file is saved first because the deed needs its Num for Dosnum, and the deed is
            // saved in turn so its Num can link the parties, the property and the loan.
            var dossier = new Dossier { Nom = "VENTE MARTIN / DURAND" };
            dossier.Save();
            var acte = new Acte { Dosnum = dossier.Num, Sufb = "VTE", Nom1 = "Vente", Dats = new DateTime(2026, 11, 20) };
            acte.Save();
            // The sale library's variables: sellers and buyers (persons, type 1), the properties (designations, type 2).
            foreach (string code in new[] { "ECVND", "ECACQ", "DESGN" })
            {
                // Deleting before inserting keeps each of the three variable rows single when the
                // job is rerun. DESGN gets the property variable type; ECVND and ECACQ get the
                // person type.
                WinnotDB.Connection.ExecuteSQL("DELETE FROM VAR_IVTE WHERE VAR_CODE = '" + code + "'");
                WinnotDB.Connection.ExecuteSQL("INSERT INTO VAR_IVTE (VAR_CODE, VAR_TYPE, VAR_TITRE, VAR_MULT, VAR_VISIB) VALUES ('" + code + "', " +
                    (code == "DESGN" ? (int)TypeVariableBible.Biens : (int)TypeVariableBible.Personnes) + ", '" + code + "', 1, 1)");
            }
            var vendeur = new Client { Nom = "MARTIN", Prenom = "Claire", Profession = "Retraitée", Pays = "FRANCE", Situation = SituationMatrimonialeClient.CelibataireMajeur };
            vendeur.Save();
            var acquereur = new Client { Nom = "DURAND", Prenom = "Paul", Profession = "Ingénieur", Pays = "FRANCE", Situation = SituationMatrimonialeClient.CelibataireMajeur };
            acquereur.Save();
            // Each party is linked to the deed under the variable code that gives its role: ECVND
            // for the seller, ECACQ for the buyer.
            new Cliaact { Num = vendeur.Num, ActeNum = acte.Num, Code = "ECVND" }.Save();
            new Cliaact { Num = acquereur.Num, ActeNum = acte.Num, Code = "ECACQ" }.Save();
            var maison = new Bien(TypeBien.BienClassique) { Texte = "Maison 4 rue Jeanne d'Arc", TypeBienPerval = EnumTypeBienPerval.MaisonIndividuelle };
            // The address is imported from the postal code and town, and its street number, type
            // and name are then set on the returned object.
            ZalsaRen.WinNotaires.Business.Adresse adresse = maison.Adresses.ImportAdresse("", "", "45000", "ORLEANS");
            adresse.VoieNumero = "4";
            adresse.VoieType = "RUE";
            adresse.VoieNom = "Jeanne d'Arc";
            maison.Cadastres.Add(new Cadastre(maison) { Section = "BK", Numero = "87", Ares = 5, Centiares = 12 });
            maison.Save();
            // The property is saved first because this DES_ACT row needs its Id to tie it to the
            // deed under DESGN.
            WinnotDB.Connection.ExecuteSQL("INSERT INTO DES_ACT (DA_CODE, DA_NUM, ACT_NUM) VALUES ('DESGN', " + maison.Id + ", " + acte.Num + ")");
            // The price is split as the deed holds it: 250000 sale price, 4000 of furniture, and
            // 246000 = 250000 − 4000 for the property itself.
            new DesignationActe { ActNum = acte.Num, Code = "DESGN", Texte = "Une maison", PrixVente = 250000, Prxm = 4000, Prxim = 246000, Prxtot = 246000, Jouiss = true }.Save();
            new Creance { ActNum = acte.Num, Montant = 150000, Taux = 3.5m, DateExigibiliteExtreme = new DateTime(2046, 11, 20), Etablissement = "BANQUE DU CENTRE" }.Save();
            // The deed is read back from the database, so the importer works from the stored rows
            // rather than from the objects built here.
            return Acte.GetActe(acte.Num);
        }

        private static int DepuisActe(string odbc)
        {
            // Setup drops and recreates every table of the script, so the deed below is created in
            // empty tables on each run.
            Setup(odbc, "winnot046");
            // The deposit is built from the stored deed. Its declaration is then summarised,
            // validated with both rulesets and serialised.
            DepotPerval dp = ImportFromWinnot.ImporterDepotPervalFromActeDb(Vente());
            Descriptif d = dp.Descriptif;
            Console.WriteLine("déclaration du {0:d}: bien {1} ({2}), prix {3}, meubles {4}, {5} vendeur(s), {6} acquéreur(s), {7} prêt(s)", d.DateSignature,
                d.IdentifiantImmeuble, d.Selecteur.TypeBien, d.PrixTransaction, d.MontantMeubles, d.Vendeurs.Count, d.Acquereurs.Count, d.Prets.Count);
            foreach (string ruleset in new[] { "Perval2008", "Perval2008Warning" })
                Console.WriteLine("  {0}: {1}", ruleset, Resultats(d, ruleset));
            Console.WriteLine(SerialisationDescriptifPerval2008.SerializeToString(d));
            return 0;
        }

        private static int Questionnaire()
        {
            var bien = new Bien(TypeBien.BienClassique) { Texte = "Maison 4 rue Jeanne d'Arc" };
            bien.TypeBienPerval = EnumTypeBienPerval.MaisonIndividuelle;
            string chemin = RedactionQuestionnaire.WriteQuestionnaire(bien);
            // A null path means no questionnaire was written, and the job then returns 1.
            Console.WriteLine(chemin == null ? "pas de questionnaire: Word n'est pas disponible" : "questionnaire écrit: " + chemin);
            return chemin == null ? 1 : 0;
        }

        /// <summary>
        /// The host's part: a Winnot.ini naming the database and folders, found through the registry (as part 043's
        /// program does), the schema of part 043 created and the office's reception folder set.
        /// </summary>
        public static string Setup(string odbc, string nom)
        {
            // Everything lives in a folder named after nom under the temp path.
            string dir = Path.Combine(Path.GetTempPath(), nom);
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            string reception = Path.Combine(dir, "reception");
            Directory.CreateDirectory(reception);
            // The reception folder is emptied, so only flows written by this run are there to be
            // processed.
            foreach (string fichier in Directory.GetFiles(reception)) File.Delete(fichier);
            // The settings file names the database, the files folder, the temp folder and the last
            // connected user. Both the registry value and ParametresIni.WinIni point at it.
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + dir +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
            string sql;
            // Lines starting with -- are dropped before the script is split on ';', so each
            // remaining piece starts with its statement keyword.
            using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
            using (StreamReader r = new StreamReader(s))
                sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                // Splitting on spaces, line breaks and '(' yields the object kind and its name.
                // For "CREATE TABLE PAYS (" words[1] is TABLE and words[2] is PAYS, so PAYS is
                // dropped before it is created again and the script can be rerun.
                string[] words = statement.Split(new[] { ' ', '\n', '\r', '(' }, StringSplitOptions.RemoveEmptyEntries);
                WinnotDB.Connection.ExecuteSQL("DROP " + words[1] + " IF EXISTS " + words[2]);
                WinnotDB.Connection.ExecuteSQL(statement);
            }
            // The cache is cleared so Current is read from the newly created schema. It is cleared
            // again after saving so that later reads see the reception folder.
            ParametresEtude.ResetCache();
            ParametresEtude office = ParametresEtude.Current;
            office.RepertoireReceptionTAV2005 = reception;
            office.Save();
            ParametresEtude.ResetCache();
            // The reception folder is returned so the return job can write its flows into it.
            return reception;
        }

        /// <summary>A deposit sent for the document, with its declaration.</summary>
        public static DepotPerval Envoye(decimal numeroDocument, decimal numeroDossier, decimal numeroActe)
        {
            // Each deposit carries the full sample declaration and is marked version 2008, sent
            // and being processed: the state a returned flow finds it in.
            var dp = new DepotPerval { NumeroDocument = numeroDocument, NumeroDossier = numeroDossier, NumeroActe = numeroActe, Descriptif = Complet() };
            dp.Version = VersionPerval.Version2008;
            dp.Etat = EtatDepotPerval.EnvoyeEnCoursDeTraitement;
            dp.Save();
            return dp;
        }

        /// <summary>A message of Perval about the deposit of the document, as Planète delivers it (its content in base64).</summary>
        public static string Message(decimal numeroDocument, string corps)
        {
            // {id} in the body becomes an id built from the document number, so 4601 gives
            // PERVAL_4601_ADM. The return XML is then UTF-8 encoded, turned into base64 and placed
            // in the content element of an envelope.
            string xml = "<retour xmlns=\"http://perval-bien.real.not/v2008\">" + corps.Replace("{id}", "PERVAL_" + numeroDocument + "_ADM") + "</retour>";
            return "<Envelope><Body><message xmlns=\"http://planete.notaires.fr\"><content>" +
                Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml)) + "</content></message></Body></Envelope>";
        }

        private static int Retour(string odbc)
        {
            string reception = Setup(odbc, "winnot046");
            // Three sent deposits, one per kind of return. Document 4601 gets an acknowledgement
            // of integration, 4602 a negative notice with one error on the price, and 4603 a
            // request for further details on the surface.
            DepotPerval[] depots = { Envoye(4601, 12, 34), Envoye(4602, 12, 35), Envoye(4603, 12, 36) };
            File.WriteAllText(Path.Combine(reception, "ar.xml"), Message(4601,
                "<accuse_reception_integration><identifiant_message_aller>{id}</identifiant_message_aller><date_integration>2026-12-01</date_integration></accuse_reception_integration>"));
            File.WriteAllText(Path.Combine(reception, "atn.xml"), Message(4602,
                "<avis_traitement_negatif><identifiant_message_aller>{id}</identifiant_message_aller><erreur><champ>prix</champ><commentaire>Prix incohérent</commentaire></erreur></avis_traitement_negatif>"));
            File.WriteAllText(Path.Combine(reception, "drc.xml"), Message(4603,
                "<demande_renseignements_complementaires><identifiant_message_aller>{id}</identifiant_message_aller><demande_renseignements><champ>surface</champ><commentaire>Surface du terrain ?</commentaire></demande_renseignements></demande_renseignements_complementaires>"));
            // Processes the flows written above and prints its result as is.
            Console.WriteLine("flux retour traités: {0}", TraitementRetourPerval.TraitementRetour());
            foreach (DepotPerval envoye in depots)
            {
                // Each deposit is loaded again by its document number, so the state, integration
                // date and errors shown are those stored by the processing, not the objects
                // created above.
                DepotPerval dp = DepotPerval.Load(envoye.NumeroDocument);
                Console.WriteLine("dépôt {0} du document {1}: {2}, intégré le {3:d}, erreurs: {4}, prix déclaré {5}", dp.Numero, dp.NumeroDocument, dp.Etat,
                    dp.DateIntegration, dp.Erreurs, dp.Descriptif.PrixTransaction);
            }
            // Processed flows are listed from the history folder, with each path shown relative to
            // that folder.
            foreach (string fichier in Directory.GetFiles(ParametresIni.RepertoireHistoriqueTeleactes, "*.xml", SearchOption.AllDirectories))
                Console.WriteLine("historique: {0}", fichier.Substring(ParametresIni.RepertoireHistoriqueTeleactes.Length));
            return 0;
        }
    }
}
