/*
 * Drives the data and business layer against an office database reached through ODBC, one job per
 * run. Every job but perval first calls Setup, which writes Winnot.ini in a fixed folder under the
 * system temp and points the registry value at it. Only the schema job creates tables, so the
 * other database jobs expect it to have run. Most steps pass a Save or Delete result to Check,
 * which throws on false, so a job stops at its first refused step. ExempleCopropriete,
 * ExempleServitude and MaisonPerval build sample records shared between jobs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;

namespace Examples
{
    // Part 043 (the WinNotaires data and business layer). The office database is a MySQL/MariaDB copy
    // (schema ZalsaRen.WinNotaires.Business/schema/winnot.mysql.sql) reached through ODBC; its settings go in Winnot.ini,
    // found as the desktop program finds it (registry HKCU\Software\RALBENEX\WinNot, WinnotClient).
    // Jobs (each takes an optional ODBC connection string, else RALBENEX_MARIADB_ODBC, else the local one):
    //   schema        creates the tables in the database (drops them first)
    //   entites       a file, client, deed, co-ownership with address, parcel, statement, building and lot,
    //                 and a deposit: saved, read back and deleted
    //   perval        a house of the Perval models validated per ruleset, a valid one and an invalid one
    //   recherche     properties searched by town, the search saved for the user and read back
    //   redaction     deed texts: table of lots, cadastral table, rights table of a servitude, a party, and a
    //                 servitude constituted over the party's house (its text, evaluation, taxes and clause)
    //   verrou        a record locked by one user, refused to another, its lease renewed, then taken over
    //   documents     a document kept in the file's zip archive, then in the GED tables, and deleted
    //   transim       a property exported to the Transim XML and imported back into a file
    //   licence       the licence storage plug-in, loaded by the licensing module (022) from its type name,
    //                 storing and reading licences, codes, a post-paid credit and its consumptions
    public static class Part043
    {
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            // The connection string is read for every job, even perval, which never uses it: the
            // second argument, else RALBENEX_MARIADB_ODBC, else DefaultOdbc.
            string odbc = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc;
            switch (job)
            {
                // The job exits with 1 when CreateSchema reports a refused statement.
                case "schema": Setup(odbc); bool cree = CreateSchema(); Console.WriteLine(cree ? "schema created" : "schema not created: database not reachable or a statement refused"); return cree ? 0 : 1;
                case "entites": Setup(odbc); return Entites();
                case "perval": return Perval();
                case "recherche": Setup(odbc); return Recherche();
                case "redaction": Setup(odbc); return Redaction();
                case "verrou": Setup(odbc); return Verrou();
                case "documents": Setup(odbc); return Documents();
                case "transim": Setup(odbc); return Transim();
                case "licence": Setup(odbc); return LicencePlugin();
                default:
                    Console.WriteLine("usage: 043 schema | entites | perval | recherche | redaction | verrou | documents | transim | licence [odbc connection string]");
                    return 2;
            }
        }

        /// <summary>
        /// The host's part: a Winnot.ini in a working folder (database, data and temporary folders,
        /// connected user), named in the registry key the program reads.
        /// </summary>
        public static string Setup(string odbc)
        {
            string dir = Path.Combine(Path.GetTempPath(), "winnot043");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            // BaseMySql names the ODBC database, repertoiredossiers and RepertoireTempo the data
            // and temporary folders, and DernierConnecte the connected user. The file is rewritten
            // on each run.
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"),
                "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            // CreateSubKey opens the key when it already exists, so each run just overwrites the
            // WinnotClient value with the working folder.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            // The folder is returned for callers that need it; Run ignores it.
            return dir;
        }

        /// <summary>
        /// Runs the schema shipped with part 043 on the office database.
        /// </summary>
        public static bool CreateSchema()
        {
            bool ok = true;
            string sql;
            using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
            using (StreamReader r = new StreamReader(s))
                sql = r.ReadToEnd();
            // Lines starting with "--" are removed before splitting on ';', so a comment can
            // neither split a statement nor hide its first words.
            sql = string.Join("\n", sql.Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                // For "CREATE TABLE NUMERO (...", words holds CREATE, TABLE, NUMERO; because '('
                // is a separator, a name written against its parenthesis still comes out bare.
                string[] words = statement.Split(new[] { ' ', '\n', '\r', '(' }, StringSplitOptions.RemoveEmptyEntries);
                // A view that the server's case rules make useless fails and is skipped.
                WinnotDB.Connection.ExecuteSQL("DROP " + words[1] + " IF EXISTS " + words[2]);
                // The DROP result is ignored. A failed VIEW is tolerated, and any other failed
                // statement clears ok while the loop keeps running the rest.
                ok &= WinnotDB.Connection.ExecuteSQL(statement) || words[1] == "VIEW";
            }
            return ok;
        }

        private static int Entites()
        {
            Dossier dossier = new Dossier { Nom = "VENTE DURAND / MARTIN" };
            // The file is saved first because the deed takes its number through Dosnum.
            Check(dossier.Save(), "dossier");
            Client client = new Client { Nom = "DURAND", Prenom = "Paul" };
            Check(client.Save(), "client");
            Acte acte = new Acte { Dosnum = dossier.Num, Nom1 = "Vente" };
            Check(acte.Save(), "acte");

            Bien copro = new Bien(TypeBien.CoproMere) { Texte = "Immeuble 12 rue des Lilas" };
            // The address and the parcel are attached to the property before its Save; the
            // read-back below prints both.
            copro.Adresses.ImportAdresse("12 rue des Lilas", "", "75011", "PARIS");
            Cadastre cadastre = new Cadastre(copro) { Section = "AB", Numero = "123" };
            copro.Cadastres.Add(cadastre);
            Check(copro.Save(), "bien");
            // The statement, building and lot are each built from an already saved parent: the
            // statement and lot from the property, the building from the statement.
            Edd edd = new Edd(copro, TypeEdd.EddRcp) { DateSignature = new DateTime(1990, 3, 1), TotalDesTantiemes = 1000 };
            Check(edd.Save(), "edd");
            Batiment batiment = new Batiment(edd) { Denomination = "A" };
            Check(batiment.Save(), "batiment");
            Lot lot = new Lot(copro) { Numero = "12", Nature = "Appartement", Etage = "2" };
            Check(lot.Save(), "lot");
            DocaAct document = new DocaAct { DosNum = dossier.Num, ActNum = acte.Num, Titre = "Bordereau de dépôt" };
            Check(document.Save(), "document");
            // The deposit is keyed by the number of the document saved just before, and
            // Depot.GetDepot uses that number below.
            Depot depot = new Depot { NumeroDocument = document.Num, NumeroDossier = dossier.Num, NumeroActe = acte.Num, Titre = "Dépôt vente DURAND" };
            Check(depot.Save(), "depot");

            // Reading back by Id shows what the database holds rather than the objects built
            // above.
            Bien relu = Bien.GetBien(copro.Id);
            Console.WriteLine("dossier {0}: {1}", dossier.Num, Dossier.GetDossier(dossier.Num).Nom);
            Console.WriteLine("client {0}: {1} {2}", client.Num, Client.GetClient(client.Num).Nom, Client.GetClient(client.Num).Prenom);
            Console.WriteLine("acte {0}: dossier {1}", acte.Num, Acte.GetActe(acte.Num).Dosnum);
            Console.WriteLine("bien {0}: {1}, adresse {2} {3} {4}", relu.Id, relu.Texte, relu.Adresses.GetAdressePrincipale().Ligne1,
                relu.Adresses.GetAdressePrincipale().CodePostal, relu.Adresses.GetAdressePrincipale().LibelleCommune);
            Console.WriteLine("cadastre: {0}", string.Join(", ", relu.Cadastres.Select(c => c.Section + " " + c.Numero)));
            Console.WriteLine("copropriete: {0} edd, batiment(s) {1}", relu.Copropriete.EddConstitutifs.Count,
                string.Join(", ", relu.Copropriete.EddConstitutifs.SelectMany(e => e.Batiments).Select(b => b.Denomination)));
            Console.WriteLine("lots: {0}", string.Join(", ", relu.Lots.Select(l => l.Numero + " " + l.Nature + " étage " + l.Etage)));
            Console.WriteLine("depot {0}: {1}", depot.NumeroDocument, Depot.GetDepot(depot.NumeroDocument).Titre);

            // The && chain stops at the first refused delete, and Check then throws. The deposit
            // and document go first, then the lot, building and statement before their property,
            // and the deed before its file.
            Check(depot.Delete() && document.Delete() && lot.Delete() && batiment.Delete() && edd.Delete() && relu.Delete() && acte.Delete() && client.Delete() && dossier.Delete(), "suppression");
            // Each flag is True when its lookup finds nothing after the deletions.
            Console.WriteLine("supprimés: dossier {0}, client {1}, acte {2}, bien {3}, depot {4}",
                Dossier.GetDossier(dossier.Num) == null, Client.GetClient(client.Num) == null, Acte.GetActe(acte.Num) == null,
                Bien.GetBien(copro.Id) == null, Depot.GetDepot(depot.NumeroDocument) == null);
            return 0;
        }

        public static ZalsaRen.WinNotaires.Business.Perval.Maison MaisonPerval(string anneeConstruction)
        {
            var maison = new ZalsaRen.WinNotaires.Business.Perval.Maison();
            // Every field but the construction year is fixed, so the houses built by this method
            // differ only by that year.
            maison.AnneeConstruction = anneeConstruction;
            maison.NombrePiecesPrincipales = 5;
            maison.SurfaceHabitable = 120;
            maison.NombreSdb = 1;
            maison.NombreWc = 2;
            maison.NombreNiveau = 2;
            maison.Usage = ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement.Habitation;
            maison.EpoqueConstruction = EnumEpoqueConstruction._1970_1980;
            return maison;
        }

        private static int Perval()
        {
            // The second house gives a two-digit year where the first gives four digits; the
            // ruleset results show how each is judged.
            foreach (var maison in new[] { MaisonPerval("1975"), MaisonPerval("75") })
            {
                Console.WriteLine("maison construite en {0}:", maison.AnneeConstruction);
                foreach (string ruleset in new[] { "Perval2008", "Perval2008Warning" })
                {
                    // The validator comes from the attributes of the runtime type, for one ruleset
                    // at a time.
                    var results = ZalsaRen.Common.Validation.ValidationFactory.CreateValidatorFromAttributes(maison.GetType(), ruleset).Validate(maison);
                    Console.WriteLine("  {0}: {1}", ruleset, results.IsValid ? "valide" : string.Join(" | ", results.Select(r => r.Key + ": " + r.Message)));
                }
            }
            return 0;
        }

        /// <summary>
        /// A co-ownership with its address, parcels, lots and a servitude's rights, saved; returns it read back.
        /// </summary>
        public static Bien ExempleCopropriete(string ville)
        {
            Bien copro = new Bien(TypeBien.CoproMere) { Texte = "Immeuble rue des Lilas" };
            copro.Adresses.ImportAdresse("12 rue des Lilas", "", "75011", ville);
            // Areas are split into hectares, ares and centiares: 0 ha 4 a 50 ca for parcel 123,
            // and 0 ha 1 a 20 ca for parcel 124.
            copro.Cadastres.Add(new Cadastre(copro) { Section = "AB", Numero = "123", Hectares = 0, Ares = 4, Centiares = 50 });
            copro.Cadastres.Add(new Cadastre(copro) { Section = "AB", Numero = "124", Hectares = 0, Ares = 1, Centiares = 20 });
            Check(copro.Save(), "bien");
            Check(new Lot(copro) { Numero = "12", Nature = "Appartement", Etage = "2" }.Save(), "lot 12");
            Check(new Lot(copro) { Numero = "31", Nature = "Cave", Etage = "sous-sol" }.Save(), "lot 31");
            // The property is read back so that its lots, saved separately after it, are loaded
            // with it.
            return Bien.GetBien(copro.Id);
        }

        private static int Recherche()
        {
            Bien bien = ExempleCopropriete("PARIS");
            // The user takes the DernierConnecte initials from Winnot.ini and is saved before the
            // search, which is kept for that user.
            Utilisateur utilisateur = new Utilisateur { Initiales = ParametresIni.DernierConnecte };
            Check(utilisateur.Save(), "utilisateur");
            var controller = new ZalsaRen.WinNotaires.Business.Recherches.BiensSearchController();
            // First throws InvalidOperationException when no field carries this label, and again
            // below when no comparator is "Commence par".
            var ville = controller.Fields.First(f => f.Libelle == "Adr.: Libellé commune");
            ville.UpdateComparateurs();
            var recherche = new ZalsaRen.WinNotaires.Business.Recherches.SearchParameters { Libelle = "Biens à Paris" };
            // The single criterion is that the town starts with "PAR", which matches the PARIS
            // address of the property above.
            recherche.Add(ville, ville.LstComparateurs.First(c => c.Libelle == "Commence par"), "PAR");
            controller.Recherche(recherche);
            Console.WriteLine("trouvés: {0}", string.Join(", ", controller.SearchResultCollection.Select(b => "bien " + b.Id + " " + b.Ville)));
            // A new controller reads the search back by its label, so the result comes from
            // storage; null prints "aucune".
            var relue = new ZalsaRen.WinNotaires.Business.Recherches.BiensSearchController().GetSavedSearch("Biens à Paris");
            Console.WriteLine("recherche enregistrée: {0}", relue == null ? "aucune" : relue.Libelle + " (" + string.Join(", ", relue.Select(p => p.Field.Libelle + " " + p.Operator.Libelle + " " + p.Value)) + ")");
            return 0;
        }

        private static int Redaction()
        {
            Bien bien = ExempleCopropriete("PARIS");
            Console.WriteLine("== tableau des lots\n{0}", ZalsaRen.WinNotaires.Redaction.Biens.RedactionLot.ModeleRCPTableauRecapitulatifLots(bien.Lots));
            Console.WriteLine("== tableau cadastral\n{0}", ZalsaRen.WinNotaires.Redaction.Biens.TableauCadastral.Rediger(bien, bien.Cadastres));
            // The taxes are given, not computed: 3.8 % of 10000 is 380, and 2.37 % of 380 is
            // 9.006, entered as 9.
            var droits = new List<TaxeDroi>
            {
                new TaxeDroi { TypTax = (int)TaxeType.TaxeDepartementale, Assiette = 10000, Taux = 3.8m, Taxe = 380 },
                new TaxeDroi { TypTax = (int)TaxeType.FraisAssiette, Assiette = 380, Taux = 2.37m, Taxe = 9 },
            };
            Console.WriteLine("== droits de la servitude\n{0}", Ralbenex.WinNotaires.Data.Servitudes.TableauDroit.Rediger(droits));
            Client client = new Client { Nom = "DURAND", Prenom = "Paul", Profession = "Ingénieur", Adresse1 = "3 rue Haute", CodePostal = "69001", Ville = "LYON", Pays = "FRANCE" };
            Check(client.Save(), "client");
            // The party is read back before its appearance text is written.
            Console.WriteLine("== comparution\n{0}", Ralbenex.WinNotaires.Data.Client.Redaction.RedactionClient.RedigerComparution(Client.GetClient(client.Num)));

            // A deed constituting a right of way over a house of the party: the servitude's text,
            // its evaluation, its taxes and its condition clause (from the deed's clause library).
            var servitude = ExempleServitude(client);
            // Texte is printed after UpdateRedaction has run on the servitude read back by
            // ExempleServitude.
            servitude.UpdateRedaction();
            Console.WriteLine("== servitude\n{0}", servitude.Texte);
            Console.WriteLine("== évaluation\n{0}", servitude.GetTexteEvaluation());
            var fiscalite = new ZalsaRen.Common.Text.WinnotTextBuilder();
            // RedacFiscalite writes the tax text into the builder passed to it, which is then
            // printed.
            ZalsaRen.WinNotaires.Business.Servitudes.Servitude.RedacFiscalite(fiscalite, servitude.ServactBDD, true);
            Console.WriteLine("== fiscalité\n{0}", fiscalite);
            Console.WriteLine("== condition\n{0}", servitude.GetTexteConditionServitude());
            return 0;
        }

        /// <summary>
        /// A deed of constitution of servitude ("SER") whose party owns the servient house; the
        /// servitude is saved with its servient land, and read back from the deed.
        /// </summary>
        public static ZalsaRen.WinNotaires.Business.Servitudes.Servitude ExempleServitude(Client proprietaire)
        {
            Dossier dossier = new Dossier { Nom = "SERVITUDE DE PASSAGE" };
            Check(dossier.Save(), "dossier");
            // The deed's Sufb is "SER", the same code as the clause library filled below.
            Acte acte = new Acte { Dosnum = dossier.Num, Sufb = "SER", Nom1 = "Constitution de servitude" };
            Check(acte.Save(), "acte");
            // The client is linked to the deed as a party with the code ECVND.
            Check(new Cliaact { Num = proprietaire.Num, ActeNum = acte.Num, Code = "ECVND" }.Save(), "partie");
            Bien maison = new Bien(TypeBien.Standard) { Genre = "Une maison", Texte = "Maison avec jardin" };
            maison.Adresses.ImportAdresse("8 chemin des Prés", "", "69130", "ECULLY");
            maison.Cadastres.Add(new Cadastre(maison) { Section = "BC", Numero = "45", Ares = 6, Centiares = 10 });
            Check(maison.Save(), "bien");

            // LoadOrCreateFromActNum creates the servitude here, since the new deed has none yet.
            var servitude = ZalsaRen.WinNotaires.Business.Servitudes.Servitude.LoadOrCreateFromActNum(acte.Num);
            servitude.Titre = "Servitude de passage";
            servitude.Montant = 1500;
            servitude.TypeMontant = ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes.TypeMontant.Gratuitement;
            // Validation runs before and after the servient land is linked, so the two printed
            // message lists show what the land changes.
            Console.WriteLine("validation: {0}", string.Join(" | ", servitude.Validate().Select(m => m.Message)));
            Check(servitude.Save(), "servitude");
            // As the servitude screen does: the servient land, taken from the property with its
            // parcels and its owner, is linked to the saved servitude.
            Bien fonds = ZalsaRen.WinNotaires.Business.Servitudes.FondServitude.CreateFondServitude(maison, maison.Cadastres.ToList(),
                new List<EffetRelatif>(), Bien.TypeFondServitude.FondServant, new List<Client> { proprietaire }, servitude.ServactBDD.Numero);
            // CreateFondServitude takes servitude.ServactBDD.Numero, so the servitude is saved
            // once before. The land, with the house's parcels, no relative effects and the client
            // as owner, is then added and saved again.
            servitude.ServactBDD.ImmeublesFondsServants.Add(fonds);
            Check(servitude.Save(), "fonds servant");
            Console.WriteLine("validation: {0}", string.Join(" | ", servitude.Validate().Select(m => m.Message)));
            // The clause library of constitution deeds holds the condition of a right of way.
            WinnotDB.Connection.ExecuteSQL("DELETE FROM CLAUSE WHERE CL_BIBLE = 'SER' AND CL_NUM = '0300'");
            // The clause is deleted before it is inserted so that reruns keep a single row; the
            // doubled quote escapes the apostrophe in SQL.
            WinnotDB.Connection.ExecuteSQL("INSERT INTO CLAUSE (CL_BIBLE, CL_NUM, CL_TEXTE) VALUES ('SER', '0300', 'Le passage s''exercera à pied et avec tout véhicule.')");
            // Reloading from the deed returns the servitude as stored rather than the object built
            // above.
            return ZalsaRen.WinNotaires.Business.Servitudes.Servitude.LoadOrCreateFromActNum(acte.Num);
        }

        private static int Verrou()
        {
            const string fiche = "DOSSIER_42";
            // DernierConnecte is rewritten between calls so that the lock is requested first as
            // ADM and then as SEC.
            ParametresIni.WriteWinIniValue("DernierConnecte", "ADM");
            Console.WriteLine("ADM verrouille: {0}", LockManager.Instance.AcquireLock(fiche));
            System.Threading.Thread.Sleep(1000);
            // The lock row is read after a one-second pause, and its DtVerouillage is shown as the
            // renewal time.
            DbLock verrou = DbLock.GetLock(fiche);
            Console.WriteLine("verrou tenu par {0}, renouvelé à {1:HH:mm:ss}", verrou.UtilVerouillant, verrou.DtVerouillage.ToLocalTime());
            ParametresIni.WriteWinIniValue("DernierConnecte", "SEC");
            // SEC asks while ADM still holds the record.
            Console.WriteLine("SEC verrouille: {0}", LockManager.Instance.AcquireLock(fiche));
            // The workstation of ADM stops renewing (as when it crashes): its lease runs out.
            verrou.DtVerouillage = verrou.DtVerouillage.AddMinutes(-3);
            // Moving DtVerouillage three minutes back and saving it makes the lease look run out,
            // so SEC's next request takes the lock over.
            Check(verrou.Save(), "verrou");
            Console.WriteLine("bail expiré, SEC verrouille: {0}, tenu par {1}", LockManager.Instance.AcquireLock(fiche), DbLock.GetLock(fiche).UtilVerouillant);
            // The second flag is False when no lock row remains after the release.
            Console.WriteLine("SEC libère: {0}, verrou restant: {1}", LockManager.Instance.ReleaseLock(fiche), DbLock.GetLock(fiche) != null);
            // ADM is restored as the connected user for later runs.
            ParametresIni.WriteWinIniValue("DernierConnecte", "ADM");
            return 0;
        }

        private static int Documents()
        {
            // The document is first written to the temporary folder, under the name the helper
            // gives document D 5.
            string fichier = Path.Combine(ParametresBDD.RepertoireTemporaire, WinnotDocumentHelper.GetDocumentName("D", 5));
            File.WriteAllText(fichier, "Projet d'acte de vente");
            // SaveDocumentWinnot keeps the temporary file in file 42's zip archive as document 5,
            // deed 0; GetDocZipPath prints where that archive is.
            Console.WriteLine("archivé: {0}", WinnotDocumentHelper.SaveDocumentWinnot("D", 42, 5, 0, ""));
            Console.WriteLine("archive: {0}", WinnotDocumentHelper.GetDocZipPath("D", 42, 5, 0, ""));
            // The temporary copy is deleted so that the extraction below has to come from the
            // archive.
            File.Delete(fichier);
            string extrait = WinnotDocumentHelper.ExtractDocument("D", 42, 5, 0, "");
            Console.WriteLine("extrait: {0} ({1})", extrait, File.ReadAllText(extrait));
            Console.WriteLine("supprimé de l'archive: {0}", WinnotDocumentHelper.DeleteDocumentWinnot("D", 42, 5, 0, ""));

            var ged = new Ralbenex.WinNotaires.Business.Ged.QuavodexGedXTools();
            // CreateOrGetFolderID gives the existing id for a folder that is already there; the
            // second call below checks that it returns the same one.
            int dossier = ged.CreateOrGetFolderID("WINNOT", "DOSSIERS", "Dossier 42", "");
            int document = ged.AddDocument(extrait, dossier);
            // QueryValues gives rows of columns; [0][0] is the DocPath of the first row.
            Console.WriteLine("GED: dossier {0}, document {1}, chemin {2}", dossier, document,
                WinnotDB.GedConnection.QueryValues("SELECT DocPath FROM GEDDOCS WHERE DocumentID = " + document)[0][0]);
            Console.WriteLine("même dossier GED: {0}", ged.CreateOrGetFolderID("WINNOT", "DOSSIERS", "Dossier 42", "") == dossier);
            ged.DeleteDocument(document);
            // A count of 0 shows the row has left GEDDOCS.
            Console.WriteLine("GED après suppression: {0} document(s)", WinnotDB.GedConnection.ExecuteScalarSQL("SELECT COUNT(*) FROM GEDDOCS WHERE DocumentID = " + document));
            return 0;
        }

        private static int Transim()
        {
            Bien bien = new Bien(TypeBien.Standard) { Texte = "Maison avec jardin", Genre = "Maison" };
            bien.Adresses.ImportAdresse("5 chemin des Vignes", "", "33000", "BORDEAUX");
            // The detail selector marks the property as a detached house and carries the house
            // built by MaisonPerval.
            var details = new ZalsaRen.WinNotaires.Business.Perval.SelecteurDetailBien { TypeBien = ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.MaisonIndividuelle };
            details.Maison = MaisonPerval("1975");
            bien.DetailsPerval = details;
            Check(bien.Save(), "bien");
            Client vendeur = new Client { Nom = "DURAND", Prenom = "Paul", Qualite = "Monsieur", CodePostal = "33000", Ville = "BORDEAUX" };
            Check(vendeur.Save(), "client");
            // The seller's number is passed as text with an empty third argument, and the export
            // returns the XML as a string.
            string xml = Ralbenex.WinNotaires.TransimExchange.EchangeTransim.ExporterBien(bien.Id, vendeur.Num.ToString(), "");
            // The export is edited by plain text replacement of whole elements before import; if
            // the XML writes them differently, the file holds the export unchanged.
            string fichier = Path.Combine(ParametresBDD.RepertoireTemporaire, "transim.xml");
            Console.WriteLine(xml);
            // The exchange partner moved the property to the next town; the import brings it back.
            File.WriteAllText(fichier, xml.Replace("<CodePostal>33000</CodePostal>", "<CodePostal>33400</CodePostal>").Replace("<Ville>BORDEAUX</Ville>", "<Ville>TALENCE</Ville>"));
            Dossier dossier = new Dossier { Nom = "IMPORT TRANSIM" };
            Check(dossier.Save(), "dossier");
            // ImporterBien reads the edited file into the new file's number; its return value is
            // printed as is.
            Console.WriteLine("importé: {0}", Ralbenex.WinNotaires.TransimExchange.EchangeTransim.ImporterBien(fichier, 0, dossier.Num, null));
            // The property is read back by its original Id, so the printed postal code and town
            // show whether the import updated that record.
            Bien importe = Bien.GetBien(bien.Id);
            Console.WriteLine("bien {0}: {1}, {2} {3}, Perval {4}", importe.Id, importe.Genre, importe.CodePostal, importe.Ville, importe.DetailsPerval.TypeBien);
            return 0;
        }

        /// <summary>
        /// The plug-in is created from its assembly-qualified type name with throwOnError true. An
        /// unresolved name therefore throws, and the cast fails for a type that is not an
        /// ISecuNavPlugin.
        /// </summary>
        private static int LicencePlugin()
        {
            // The licensing module creates its storage plug-in from the type named in its settings.
            Ralbenex.Common.SecuNav.Plugins.SecuNavPluginHelper.SecuNavPlugin = (Ralbenex.Common.SecuNav.Plugins.ISecuNavPlugin)
                Activator.CreateInstance(Type.GetType("ZalsaRen.WinNotaires.Business.SecuNavPlugin, ZalsaRen.WinNotaires.Business", true));
            var plugin = Ralbenex.Common.SecuNav.Plugins.SecuNavPluginHelper.SecuNavPlugin;

            plugin.EnregistrerChaineLicence("LIC-1", "chaine de licence signée");
            // The same licence id is saved twice, and the listing shows what storage keeps for it.
            plugin.EnregistrerChaineLicence("LIC-1", "chaine renouvelée");
            Console.WriteLine("licences: {0}", string.Join(" | ", plugin.ObtenirChainesLicence()));
            plugin.AjouterCodePersonnel("ADM", "code-chiffré");
            // Codes come as a two-dimensional array with one row per user: column 0 holds the
            // initials, column 1 the code; row 0 is printed.
            string[,] codes = plugin.ObtenirCodesPersonnels();
            Console.WriteLine("codes personnels: {0} = {1}", codes[0, 0], codes[0, 1]);
            plugin.EnregistrerCodeClient(new Ralbenex.Common.SecuNav.CodeClient { Id = Guid.NewGuid(), Code = "CLI42", CodeVerif = new byte[] { 1, 2, 3 }, Principal = true });
            Console.WriteLine("codes clients: {0}", string.Join(", ", plugin.ObtenirCodesClients().Select(c => c.Code + (c.Principal ? " (principal)" : ""))));
            plugin.AjouterIdentifiantsProxy("proxyuser", "secret");
            Console.WriteLine("proxy: {0}", string.Join("/", plugin.ObtenirIdentifiantsProxy()));

            // The credit starts with 2 consumed; three consumptions of quantity 1 are then saved
            // against its Id on three consecutive days.
            var credit = new Ralbenex.Common.SecuNav.CreditPostPaye { Id = Guid.NewGuid(), CodeClient = "CLI42", IdModule = "PERVAL", Consomme = 2, CreditVerif = new byte[] { 9 } };
            plugin.EnregistrerCreditPostPaye(credit);
            foreach (int jour in new[] { 1, 2, 3 })
                plugin.EnregistrerConsommationPostPayee(new Ralbenex.Common.SecuNav.ConsommationPostPayee
                {
                    Id = Guid.NewGuid(), IdCredit = credit.Id, LoginUtilisateur = "ADM", Quantite = 1,
                    DateConsommation = new DateTime(2026, 12, jour, 10, 0, 0), ConsommationVerif = new byte[] { 7 },
                });
            var relu = plugin.ObtenirCreditPostPayeParModule("PERVAL", "CLI42");
            Console.WriteLine("crédit {0}: module {1}, consommé {2}, {3} consommation(s)", relu.Id, relu.IdModule, relu.Consomme, plugin.CompterNombreDeConsommationsPostPayees(credit.Id));
            // Consumptions are asked from the second of those days, with null as the end date.
            var depuis = plugin.ObtenirConsommationsPostPayeesEntreDates(credit.Id, new DateTime(2026, 12, 2), null, false);
            Console.WriteLine("consommations depuis le 2: {0}", string.Join(", ", depuis.Select(c => c.DateConsommation.ToString("dd/MM"))));
            // The synchronisation date is stored and read per client code and module.
            plugin.EnregistrerDateSynchroLicence("CLI42", "PERVAL", new DateTime(2026, 12, 13));
            Console.WriteLine("synchro: {0:dd/MM/yyyy}", plugin.ObtenirDateSynchroLicence("CLI42", "PERVAL"));
            plugin.SupprimerChaineLicence("LIC-1");
            // Length counts the licence strings left after LIC-1 is deleted.
            Console.WriteLine("licences après suppression: {0}", plugin.ObtenirChainesLicence().Length);
            return 0;
        }

        /// <summary>
        /// Turns a false result from Save or Delete into an InvalidOperationException naming the
        /// step, so the job ends there.
        /// </summary>
        private static void Check(bool ok, string what)
        {
            if (!ok)
                throw new InvalidOperationException(what + " : échec");
        }
    }
}
