/*
 * Drives the WinNotaires business layer from the command line, one job per first argument. Each
 * job first runs Setup, which writes a Winnot.ini in a temp folder, points the registry and
 * ParametresIni at it, and creates any missing tables from the embedded schema script, all before
 * a business call reads settings or data. Most jobs then build an Exemple, a file saved with a
 * deed, two clients and a property. They run one facade on it (documents, certified copy, PDF
 * forms, pieces, returned flows, follow-up, signature book or licence check) and print what comes
 * back. The exit code is 0 on success, 1 when the checked outcome is missing, and 2 for an unknown
 * job.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Win32;
using Ralbenex.Common.Authentification.WinUI;
using Ralbenex.WinNotaires.Business;
using Ralbenex.WinNotaires.Business.Authentification;
using Ralbenex.WinNotaires.Business.ConsultationFluxRetour;
using Ralbenex.WinNotaires.Business.Formulaire;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;

namespace Examples
{
    // Part 042 (the WinNotaires business facade), called as the desktop program calls it. The office database is
    // 043's MariaDB copy (tables created when missing); Winnot.ini is found through the registry as the program finds
    // it. Word is the stand-in (no Word on this machine): what goes to Word stops where Word is asked for.
    //   document            a document created in a file from a template (BusinessFacade.CreateDocument), then opened
    //   copie               the certified copy of a deed as a sub-product (SousProduit.Redact "COPA")
    //   formulaire 2672|ial a PDF form filled from the file's parties or property (FormulaireFactory), fields read back
    //   pieces              the pieces of a file (Pieces.FromDossier)
    //   flux [dossier]      the returned flows of a folder listed (ConsultationFluxRetourBusiness) and one shown as HTML
    //   suivi               the e-filing follow-up's reply list (Edition.FromSuiviFormalites, GetAllSI) and its XSLT
    //                       report (Edition.TransformXsltEdition), from a requisition saved with its reply in TAHIST
    //   suivi-envoyer       the signature book (SuiviTeleactes): a requisition validated for sending (RequisValiderPourEnvoyerABC,
    //                       set here: nothing in 048 sets it) is listed among the files to sign, signed (SignFlux, as notary:
    //                       the TrustySign stand-in on a test card, by Remoting on 127.0.0.1:9090) and sent from its row
    //                       (SendFlux) to the Planète stand-in (stubs/PlaneteServices on 127.0.0.1:8098, started with the
    //                       office's CRPCEN); the files-to-send tab lists RequisPretAEnvoyerABC, which nothing sets either
    //   licence [secondes] [auto]  the licence marker check at start-up (under xvfb-run -a); the wizard it opens
    //                       without a marker is left after the given seconds (default 3), as a user who cancels; with
    //                       auto, Winnot.ini's AJOUT_MARQUEUR=OUI first asks the licence service (stubs/LicenceService)
    // The ODBC connection string comes from RALBENEX_MARIADB_ODBC, else the test database on 127.0.0.1.
    public static partial class Part042
    {
        /// <summary>
        /// Used only when RALBENEX_MARIADB_ODBC is unset. Setup writes whichever string wins into
        /// Winnot.ini as BaseMySql, and the business layer reads the connection from there.
        /// </summary>
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            // An empty argument list selects no case and falls through to the usage line with exit
            // code 2.
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                // Setup runs before every job because the jobs read their folders and database
                // through ParametresIni.WinIni, which it sets. Its returned folder path is not
                // used here.
                case "document": Setup(); return Document();
                case "copie": Setup(); return Copie();
                case "formulaire": Setup(); return Formulaire(args.Length > 1 ? args[1] : "2672");
                case "pieces": Setup(); return ListePieces();
                case "flux": Setup(); return Flux(args.Length > 1 ? args[1] : null);
                case "suivi": Setup(); return Suivi();
                case "suivi-envoyer": Setup(); return SuiviEnvoyer();
                // int.Parse runs after Setup, so a non-numeric seconds argument throws only once
                // the database is prepared. Only the exact third argument "auto" turns on the
                // licence-service request.
                case "licence": Setup(); return Licence(args.Length > 1 ? int.Parse(args[1]) : 3, args.Length > 2 && args[2] == "auto");
            }
            Console.WriteLine("usage: 042 document | copie | formulaire 2672|ial | pieces | flux [dossier] | suivi | suivi-envoyer | licence [secondes] [auto]");
            return 2;
        }

        /// <summary>The host's part: Winnot.ini (database, folders, user) named in the registry; missing tables created.</summary>
        public static string Setup()
        {
            string odbc = Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc;
            string dir = Path.Combine(Path.GetTempPath(), "winnot042");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            // Winnot.ini is overwritten on each run, so lines that PreparerParapheur appended
            // during an earlier run are dropped. DernierConnecte names the last connected user.
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            // The registry value points at the folder holding Winnot.ini, the way the desktop
            // program looks it up.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            // ParametresIni is also pointed straight at the file, so calls in this process do not
            // depend on the registry lookup.
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
            string sql;
            using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
            using (StreamReader r = new StreamReader(s))
                sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            // Each statement is rewritten so a rerun on an existing schema does not fail. For
            // example, "CREATE TABLE PARAM (...)" becomes "CREATE TABLE IF NOT EXISTS PARAM
            // (...)", views are replaced, and functions are skipped when present. Only these exact
            // uppercase, single-space forms are matched.
            foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
                WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                    .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
            // A false result from CreateMissing is taken to mean the database is unreachable, and
            // it stops the job with the connection string in the message.
            if (!Ralbenex.WinNotaires.Mail.Data.MailTables.CreateMissing())
                throw new InvalidOperationException("database not reachable: " + odbc);
            // The office's own parameters (PARAM): its town, which the forms write.
            if (string.IsNullOrEmpty(ParametresEtude.Current.VilleEtude))
            {
                // The INSERT adds a row only when PARAM is empty. The UPDATE then sets the town on
                // every row, so both an empty table and a row without a town end up with the town
                // set.
                WinnotDB.Connection.ExecuteSQL("INSERT INTO PARAM (PA_VILLE) SELECT 'ORLEANS' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM PARAM)");
                WinnotDB.Connection.ExecuteSQL("UPDATE PARAM SET PA_VILLE = 'ORLEANS'");
                // The values are written with SQL behind ParametresEtude, so its cache is reset
                // before Current is read again.
                ParametresEtude.ResetCache();
            }
            return dir;
        }

        /// <summary>A file with a deed, a seller, a buyer and a house, saved in the office database.</summary>
        public sealed class Exemple
        {
            /// <summary>
            /// The constructor fills the fields in declaration order and saves each one
            /// immediately.
            /// </summary>
            public Dossier Dossier;
            public Acte Acte;
            public Client Vendeur, Acquereur;
            public Bien Bien;

            public Exemple()
            {
                Dossier = new Dossier { Nom = "VENTE DURAND / MARTIN" };
                Sauver(Dossier.Save(), "dossier");
                // The file is saved first and its Num is then given to the deed as Dosnum, which
                // ties the deed to the file. Swapping these two saves would leave Dosnum unset.
                Acte = new Acte { Dosnum = Dossier.Num, Nom1 = "Vente DURAND / MARTIN", Desc = "Vente", Sufb = "VTE" };
                Sauver(Acte.Save(), "acte");
                // The clients and the property are saved on their own and are not linked to the
                // file here. Formulaire passes them to the form explicitly.
                Vendeur = new Client { Nom = "DURAND", Prenom = "Paul", Qualite = "Monsieur", Type = TypeClientWinnot.PersonnePhysique, DateNaissance = new DateTime(1960, 4, 2), LieuNaissance = "ORLEANS" };
                Sauver(Vendeur.Save(), "vendeur");
                Acquereur = new Client { Nom = "MARTIN", Prenom = "Claire", Qualite = "Madame", Type = TypeClientWinnot.PersonnePhysique, DateNaissance = new DateTime(1985, 11, 23), LieuNaissance = "TOURS" };
                Sauver(Acquereur.Save(), "acquereur");
                Bien = new Bien(TypeBien.BienSimple) { Texte = "Maison" };
                Bien.Adresses.ImportAdresse("12 rue des Lilas", "", "45000", "ORLEANS");
                Sauver(Bien.Save(), "bien");
            }

            /// <summary>
            /// A false Save result becomes an exception naming the item, so a job never goes on
            /// with an unsaved record's number.
            /// </summary>
            private static void Sauver(bool ok, string what)
            {
                if (!ok) throw new InvalidOperationException(what + " non enregistré");
            }
        }

        private static int Document()
        {
            var exemple = new Exemple();
            // The template is a text file with a .docx name in the data folder; it only has to
            // exist for GetAndCheckTemplate to resolve it by name.
            string modele = Path.Combine(ParametresIni.RepertoireDesDonnees, "Modele042.docx");
            File.WriteAllText(modele, "Modèle de projet d'acte");
            string chemin = BusinessHelper.GetAndCheckTemplate("Modele042.docx");
            string fichier = BusinessFacade.CreateDocument(exemple.Dossier.Num, exemple.Acte.Num, "DOCX", "Projet d'acte", chemin);
            // Single throws if the file holds zero documents or more than one. A freshly built
            // Exemple holds exactly the document just created.
            DocaAct document = DocaActCollection.GetFromDossier(exemple.Dossier.Num).Single();
            Console.WriteLine("document {0} \"{1}\" ({2}, code {3}): {4}", document.Num, document.Titre, document.DocumentType, document.Code, fichier);
            try
            {
                // Opening goes to Word. An ApplicationException from it is printed instead, and
                // the job goes on.
                BusinessFacade.OpenDocument(document.Num, exemple.Dossier.Num, exemple.Acte.Num, "DOCX");
                Console.WriteLine("ouvert dans Word");
            }
            catch (ApplicationException ex)
            {
                Console.WriteLine("ouverture: " + ex.Message);
            }
            try
            {
                // A template name with no file in the data folder is expected to raise an
                // ApplicationException, whose message is printed.
                BusinessHelper.GetAndCheckTemplate("Absent.docx");
            }
            catch (ApplicationException ex)
            {
                Console.WriteLine("modèle absent: " + ex.Message);
            }
            // The job succeeds as long as the created file exists, whether or not it could be
            // opened.
            return File.Exists(fichier) ? 0 : 1;
        }

        private static int Copie()
        {
            var exemple = new Exemple();
            string projet = Path.Combine(Path.GetTempPath(), "acte042.doc");
            File.WriteAllText(projet, "Acte de vente DURAND / MARTIN");
            // The deed's own document is archived first, because the certified copy is built from
            // the deed.
            Console.WriteLine("acte {0} archivé: {1}", exemple.Acte.Num, exemple.Acte.SaveDocument(projet));
            string sortie = Path.Combine(ParametresIni.RepertoireTemporaire, "copie042.doc");
            // {0,3} right-aligns the percentage in three characters, so 5 prints as "  5%" and 100
            // as "100%".
            EventHandler<ProgressionEventArgs> progression = (s, e) => Console.WriteLine("  {0,3}% {1}", e.PourcentageProgression, e.Texte);
            SousProduit.OnWriteDocProgressed += progression;
            SousProduit.Redact(exemple.Dossier.Num, exemple.Acte.Num, sortie, "COPA", null, "Maître DUPONT", "ORLEANS", null, null, null);
            // The handler is attached to a static event, so it is removed after Redact. Otherwise
            // it would stay attached for any later call in the process.
            SousProduit.OnWriteDocProgressed -= progression;
            // The job returns 0 either way. A missing output file is reported as Word being
            // unavailable.
            Console.WriteLine(File.Exists(sortie) ? "copie authentique: " + sortie : "pas de copie: Word n'est pas disponible");
            return 0;
        }

        /// <summary>A one-page AcroForm with text fields of the given names (the template the office keeps).</summary>
        public static void ModelePdf(string chemin, params string[] champs)
        {
            using (var fs = new FileStream(chemin, FileMode.Create))
            {
                var doc = new iTextSharp.text.Document(PageSize.A4);
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                doc.Open();
                doc.Add(new Paragraph("Formulaire " + Path.GetFileNameWithoutExtension(chemin)));
                for (int i = 0; i < champs.Length; i++)
                {
                    // Field i spans x 100 to 400 and y from 780 − 14i to 792 − 14i, which makes
                    // each field 12 points tall with 2 points of gap. Field 0 sits at 780–792 and
                    // field 1 at 766–778. With 16 names, the last field lands at 570–582, still on
                    // the A4 page.
                    var champ = new TextField(writer, new iTextSharp.text.Rectangle(100, 780 - i * 14, 400, 792 - i * 14), champs[i]);
                    writer.AddAnnotation(champ.GetTextField());
                }
                // Closing the Document finishes writing the PDF into the stream. It has to happen
                // before the using block disposes the FileStream.
                doc.Close();
            }
        }

        private static int Formulaire(string type)
        {
            var exemple = new Exemple();
            // Any type other than "ial" (compared case-insensitively) produces the 2672 form.
            bool ial = type.Equals("ial", StringComparison.OrdinalIgnoreCase);
            string fichier = ial ? "XFIAL.pdf" : "XF2672.pdf";
            // These names become the template's AcroForm fields and are read back at the end to
            // show what was filled.
            string[] champs = ial ? new[] { "Page2.DateJ", "voie_immeuble", "commune", "code_commune" }
                                  : new[] { "b52", "b53", "b54", "b55", "cac5", "a14", "a15", "a16", "a17", "a18", "cac7", "a33", "a34", "a35", "a36", "a37" };
            ModelePdf(Path.Combine(ParametresIni.RepertoireDesDonnees, fichier), champs);
            // When a form record already exists for the file name, it is updated rather than
            // duplicated, so reruns reuse it.
            Formul formul = Formul.GetFormul(fichier) ?? new Formul { Fichier = fichier };
            formul.Titre = ial ? "Information acquéreur locataire" : "Déclaration 2672";
            // The ial form takes its data from the property, while 2672 takes it from the sellers
            // and buyers.
            formul.HasBiens = ial; formul.HasVendeurs = !ial; formul.HasAcquereurs = !ial;
            formul.Save();

            // The saved form record is read back by file name before the variables are built from
            // the property.
            VariablesFormulaire variables = VariablesFormulaire.CreateFromBien(exemple.Bien, Formul.GetFormul(fichier));
            if (!ial)
            {
                // Only the 2672 form gets the clients: the seller and the buyer are added to the
                // selected items under their own variable types.
                variables.AjouterVariableFormulaireClient(variables.ItemsSelectionnesCollection, new[] { exemple.Vendeur }, TypeVariableFormulaire.Vendeurs);
                variables.AjouterVariableFormulaireClient(variables.ItemsSelectionnesCollection, new[] { exemple.Acquereur }, TypeVariableFormulaire.Acquereurs);
            }
            FormulaireRedacteur redacteur = FormulaireFactory.CreateFormulaireRedacteur(variables, fichier);
            DocaAct docaact = new DocaAct { DosNum = exemple.Dossier.Num, ActNum = exemple.Acte.Num, Titre = redacteur.NomFormulaire };
            // GetNewID gives the document its Num before writing. The PDF path below is built from
            // that Num.
            docaact.GetNewID();
            try
            {
                redacteur.WriteDocument(docaact);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // The filled form is then opened with the program the system gives to PDF files: none here.
                Console.WriteLine("ouverture du PDF: " + ex.Message);
            }
            // The path is built the same way the filled form's name is expected to be built: the
            // "D" prefix, the document number and the PDF extension in the deed's folder. If the
            // names differ, opening it with PdfReader fails.
            string pdf = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(docaact.DosNum, docaact.ActNum), WinnotDocumentHelper.GetDocumentName("D", docaact.Num, "PDF"));
            Console.WriteLine("{0} ({1}, document {2}, code {3}): {4}", redacteur.NomFormulaire, redacteur.GetType().Name, docaact.Num, docaact.Code, pdf);
            var reader = new PdfReader(pdf);
            foreach (string champ in champs)
                Console.WriteLine("  {0} = {1}", champ, reader.AcroFields.GetField(champ));
            reader.Close();
            return 0;
        }

        private static int ListePieces()
        {
            var exemple = new Exemple();
            string projet = Path.Combine(Path.GetTempPath(), "acte042.doc");
            File.WriteAllText(projet, "Acte de vente DURAND / MARTIN");
            // Archiving the deed adds it to the pieces listed below, beside the letter and the
            // requisition.
            exemple.Acte.SaveDocument(projet);
            var courrier = new DocaAct { DosNum = exemple.Dossier.Num, ActNum = exemple.Acte.Num, Titre = "Lettre au vendeur", DocumentExtension = "DOC" };
            // Each DocaAct gets its number before its Code is set and it is saved. The
            // requisition's Num is what the GED link below refers to.
            courrier.GetNewID();
            courrier.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.CourriersClient);
            courrier.Save();
            var requisition = new DocaAct { DosNum = exemple.Dossier.Num, ActNum = exemple.Acte.Num, Titre = "Réquisition hors formalité" };
            requisition.GetNewID();
            requisition.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.Requisitions);
            requisition.Save();
            // The request's reply, kept in the local GED and linked to it (DOCGED).
            string reponse = Path.Combine(ParametresIni.RepertoireTemporaire, "reponse042.pdf");
            File.WriteAllText(reponse, "%PDF-1.4 état hors formalité");
            var ged = new Ralbenex.WinNotaires.Business.Ged.QuavodexGedXTools();
            // The reply is added to a per-file GED folder, which is created or reused by its path
            // parts. The returned id is what ties it to the requisition.
            int gedId = ged.AddDocument(reponse, ged.CreateOrGetFolderID("WINNOT", "DOSSIERS", "Dossier " + exemple.Dossier.Num, ""));
            new Docged { Gedid = gedId, Num = requisition.Num }.Save();
            Console.WriteLine("dossier {0} \"{1}\":", exemple.Dossier.Num, exemple.Dossier.Nom);
            // The columns are left-aligned in widths of 12, 16 and 14 characters so the pieces
            // line up.
            foreach (var piece in Ralbenex.WinNotaires.Business.Pieces.Pieces.FromDossier(exemple.Dossier))
                Console.WriteLine("  {0,-12} {1,-16} {2,-14} {3}", piece.PieceType, piece.PieceSource, piece.DocumentType, piece.DocumentDisplayName);
            return 0;
        }

        /// <summary>The follow-up's list of replies (SI, requisitions) for today and its HTML report.</summary>
        private static int Suivi()
        {
            var exemple = new Exemple();
            var requisition = new Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF((int)exemple.Dossier.Num, (int)exemple.Acte.Num)
            {
                CodeSages = "4504P01", Titre = "Réquisition DURAND", ReferenceRequisition = "R042"
            };
            var controleur = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(requisition);
            // A requisition that does not save stops the job before a reply is recorded against
            // its document number.
            if (!controleur.Save()) throw new InvalidOperationException("réquisition non enregistrée");
            // The requisition's acceptance recorded as the reply processing records it (flux 10; message numbered by its document).
            if (!Tahist.UpdateTaHIST(requisition.NumeroDocument, requisition.NumeroDocument, "DGI-042-" + requisition.Numero,
                    ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.AcceptationRequisInitiale).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                    (int)exemple.Acte.Num, (int)exemple.Dossier.Num, 0, "", "ADM", "", ""))
                throw new InvalidOperationException("réponse non enregistrée");
            // The follow-up is queried for requisitions with SI replies between today and today.
            // Only rows dated today match, which is why the reply was just stamped with the
            // current time.
            var liste = Ralbenex.WinNotaires.Suivi.Edition.FromSuiviFormalites(ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeFormalite.Requisition,
                ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeRetour.SI, DateTime.Today, DateTime.Today);
            foreach (var ligne in liste)
                Console.WriteLine("{0} | {1} | {2} | {3} | {4} | {5}", ligne.TypeFormalite, ligne.NomDossier, ligne.Nom, ligne.IdentifiantPlanete, ligne.DateReception, ligne.Parties);
            // GetAllSI covers the same day across all formality types, so its count can exceed the
            // requisition list's count.
            Console.WriteLine("{0} réponse(s), toutes les SI du jour : {1}", liste.Count, Ralbenex.WinNotaires.Suivi.Edition.GetAllSI(DateTime.Today, DateTime.Today).Count);
            string html = Path.Combine(ParametresIni.RepertoireTemporaire, "suivi042.html");
            // The transform's HTML text is written to the temp folder as the report.
            File.WriteAllText(html, Ralbenex.WinNotaires.Suivi.Edition.TransformXsltEdition(liste));
            Console.WriteLine("rapport : " + html);
            // An empty list, meaning the reply was not found for today, gives exit code 1.
            return liste.Count > 0 ? 0 : 1;
        }

        /// <summary>
        /// The host's part for the signature book: the card middleware's stand-in with a notary's card, the signature factory
        /// published by Remoting (CITRIX=OUI), RealSsl and OpenTrust off, Planète at its stand-in, the office's CRPCEN.
        /// </summary>
        public static string PreparerParapheur()
        {
            // The settings are appended to the Winnot.ini that Setup has just rewritten. A second
            // call in the same process would append them twice.
            File.AppendAllText(ParametresIni.WinIni, "OTACTIF=NON\r\nREALSSLACTIF=NON\r\nCITRIX=OUI\r\nPROXY_PLANETE=127.0.0.1:8098\r\n");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\TrustyCom\TrustyPack\lastinstall"))
                key.SetValue("Version", "2.3.5");
            // The card is described by files in a folder: an image and a text description that
            // names it.
            string carte = Path.Combine(Path.GetTempPath(), "carte042");
            Directory.CreateDirectory(carte);
            File.WriteAllBytes(Path.Combine(carte, "sceau.gif"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 });
            File.WriteAllText(Path.Combine(carte, "carte.txt"), "DN=CN=Maitre Jean Exemple (12345670123), O=Notaires de France\n"
                + "POLICIES=1.2.250.1.78.1.1.3.1.3.1.2.2.3.1;1.2.250.1.78.1.1.3.1.3.1.1.8\nEXTENSIONS=2.5.29.15;1.3.6.1.5.5.7.1.3\nCERTINFO=16\nSCEAU=sceau.gif\n");
            // The variable is set for this process only, so the signature side started from this
            // process reads the card description from it.
            Environment.SetEnvironmentVariable("TSHL_CARD", Path.Combine(carte, "carte.txt"));
            // The check keeps a second call in the same process from registering the tcp channel
            // and the service again, which Remoting would reject.
            if (System.Runtime.Remoting.Channels.ChannelServices.GetChannel("tcp") == null)
            {
                // The TcpChannel type is loaded by its full assembly name with throwOnError set,
                // so a missing Remoting assembly fails here. It is created on port 9090, bound to
                // the loopback address, with no sink providers.
                Type tcp = Type.GetType("System.Runtime.Remoting.Channels.Tcp.TcpChannel, System.Runtime.Remoting, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", true);
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel((System.Runtime.Remoting.Channels.IChannel)Activator.CreateInstance(tcp,
                    new System.Collections.Hashtable { ["port"] = 9090, ["bindTo"] = "127.0.0.1" }, null, null), false);
                // In Singleton mode, one SignatureServiceFactory instance answers every remote
                // call made to SignatureService.rem.
                System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(typeof(ZalsaRen.WinNotaires.Signature.SignatureServiceFactory),
                    "SignatureService.rem", System.Runtime.Remoting.WellKnownObjectMode.Singleton);
            }
            var etude = ParametresEtude.Current;
            if (string.IsNullOrEmpty(etude.Crpcen))
            {
                // PARAM has no key: its row is written anew, with the office's town and CRPCEN.
                string ville = etude.VilleEtude;
                WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
                ParametresEtude.ResetCache();
                etude = ParametresEtude.Current;
                etude.VilleEtude = ville;
                // The CRPCEN is written only when none is set. An existing value is kept and
                // returned unchanged.
                etude.Crpcen = "75001";
                etude.Save();
            }
            return etude.Crpcen;
        }

        /// <summary>
        /// A requisition of the example's file, its transfer proof received: found in the signature book among the files to
        /// sign, signed there, then found among the files to send and sent; its state read back after each step.
        /// </summary>
        private static int SuiviEnvoyer()
        {
            // PreparerParapheur runs before the requisition is built because Demandeur.Crpcen
            // below reads the CRPCEN that it may have just written.
            Console.WriteLine("CRPCEN de l'office : " + PreparerParapheur());
            var exemple = new Exemple();
            var requisition = new Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF((int)exemple.Dossier.Num, (int)exemple.Acte.Num)
            {
                CodeSages = "4504P01", Titre = "Réquisition DURAND", ReferenceRequisition = "R042",
                Etat = ZalsaRen.WinNotaires.Common.Teleactes.EtatRequis.RequisValiderPourEnvoyerABC
            };
            requisition.Demandeur.Nom = "OFFICE NOTARIAL";
            requisition.Demandeur.Crpcen = ParametresEtude.Current.Crpcen;
            requisition.Cout.Total = 12;
            if (!new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(requisition).Save())
                throw new InvalidOperationException("réquisition non enregistrée");
            // The helper builds the signature book's rows for one tab, filtered from today, and
            // picks the row with the requisition's document number. It returns null when the
            // requisition is not in that tab.
            Func<Ralbenex.WinNotaires.Suivi.EtatParapheur, Ralbenex.WinNotaires.Suivi.SuiviTeleactes> ligne = etat =>
                Ralbenex.WinNotaires.Suivi.SuiviTeleactes.FormaliteParapheurColToSuivis(etat, new ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi { DateDebut = DateTime.Today })
                    .FirstOrDefault(l => l.DocNum == requisition.NumeroDocument);
            // The state is read from the database on each call, so every print shows the state
            // left by the step before it.
            Func<string> etatLu = () => Requis.GetRequisFromDocNum(requisition.NumeroDocument).EtatRequis.ToString();

            var aSigner = ligne(Ralbenex.WinNotaires.Suivi.EtatParapheur.FluxASigner);
            // A requisition missing from the files to sign ends the job with 1 before any
            // signature is tried.
            if (aSigner == null) { Console.WriteLine("réquisition absente des dossiers à signer"); return 1; }
            Console.WriteLine("à signer : {0} | {1} | {2} ({3})", aSigner.GroupeTypeFormalite, aSigner.TitreDossier, aSigner.Titre, etatLu());
            // C# evaluates arguments left to right, so SignFlux runs before etatLu and the printed
            // state is the one after signing.
            Console.WriteLine("signée : {0} ({1})", aSigner.SignFlux(), etatLu());

            // The flux-to-send tab lists RequisPretAEnvoyerABC, which nothing in 048 sets: the signed requisition is sent from its row.
            Console.WriteLine("dans les dossiers à envoyer : {0}", ligne(Ralbenex.WinNotaires.Suivi.EtatParapheur.FluxAEnvoyer) != null);
            // The send is made from the row found in the to-sign tab, since the to-send tab is not
            // expected to list it.
            bool envoyee = aSigner.SendFlux();
            // Here too SendFlux has already run, so the state and send date printed are the ones
            // after sending.
            Console.WriteLine("envoyée : {0} ({1}, le {2})", envoyee, etatLu(), Requis.GetRequisFromDocNum(requisition.NumeroDocument).DateEnvoiFlux);
            return envoyee ? 0 : 1;
        }

        private static int Flux(string dossier)
        {
            if (dossier == null)
            {
                // Without a folder argument, a sample folder is made in the temp folder, holding
                // one reply flow and one text file that is not a flow.
                dossier = Path.Combine(ParametresIni.RepertoireTemporaire, "retours042");
                Directory.CreateDirectory(dossier);
                string contenu = "<?xml version=\"1.0\" encoding=\"utf-8\"?><reponse><label><intitule-dossier>VENTE DURAND / MARTIN</intitule-dossier>" +
                    "<horodatage>2026-03-10T10:15:00</horodatage><code-type-flux>DEP_ACTE_VENTE_RETOUR</code-type-flux><reference-action>DEP-2026-0042</reference-action></label>" +
                    "<mention-publication type-reponse-ch=\"ACCEPTATION\"><date-du-depot>2026-03-09</date-du-depot><nom-conservation>Orléans 1</nom-conservation>" +
                    "<reference-depot><annee>2026</annee><code>D</code><sequence>01234</sequence></reference-depot>" +
                    "<droits><montant-total-droits>1250.50</montant-total-droits><montant-salaires>15</montant-salaires><montant-total-liquidation>1265.50</montant-total-liquidation><montant-du-recu>1265,50</montant-du-recu></droits></mention-publication></reponse>";
                // The reply XML is carried in the envelope's part content, encoded as UTF-8 and
                // then Base64.
                File.WriteAllText(Path.Combine(dossier, "retour1.xml"),
                    "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:planete=\"http://planete.notaires.fr\"><soapenv:Body><planete:getResp>" +
                    "<planete:timestamp>2026-03-10T10:16:00</planete:timestamp><planete:part><planete:content>" +
                    Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(contenu)) + "</planete:content></planete:part></planete:getResp></soapenv:Body></soapenv:Envelope>");
                File.WriteAllText(Path.Combine(dossier, "notes.txt"), "pas un flux");
            }
            var consultation = ConsultationFluxRetourBusiness.Instance;
            // Actualiser scans the folder and reports its messages through Console.WriteLine.
            // FilesCollection then holds the flows it read.
            consultation.Actualiser(dossier, Console.WriteLine);
            foreach (FluxRetour f in consultation.FilesCollection)
                Console.WriteLine("{0}: {1} {2} {3} dépôt {4:d} {5}", f.NomFichier, f.DateSoap, f.IntituleDossier, f.TypeFluxTaString, f.DateDepot, f.ReferenceAction);
            FluxRetour flux = consultation.FilesCollection.FirstOrDefault();
            // No readable flow in the folder ends the job with 1.
            if (flux == null)
                return 1;
            // The start time is taken one second early so that a page written within the same
            // second still counts as new.
            DateTime avant = DateTime.Now.AddSeconds(-1);
            try
            {
                // The page is looked for afterwards whether or not a browser could be launched.
                flux.AfficherHtml();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Console.WriteLine("navigateur: " + ex.Message);
            }
            // The newest .html file written in the temp folder since the start time is taken as
            // the shown page.
            FileInfo html = new DirectoryInfo(ParametresIni.RepertoireTemporaire).GetFiles("*.html").Where(f => f.LastWriteTime >= avant).OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
            Console.WriteLine(html == null ? "pas de page" : html.FullName + Environment.NewLine + File.ReadAllText(html.FullName));
            return html == null ? 1 : 0;
        }

        private static int Licence(int secondes, bool auto)
        {
            // The setting is changed in memory only. With auto, the check first asks the licence
            // service before falling back to the wizard.
            ParametresIni.AjoutMarqueur = auto;
            Console.WriteLine("marqueur {0}: {1}", MarquageHelper.CheminMarqueur, File.Exists(MarquageHelper.CheminMarqueur) ? "présent" : "absent");
            // Interval is in milliseconds, so the default of 3 seconds gives 3000. A value of 0
            // seconds is rejected by the Timer.
            var timer = new Timer { Interval = secondes * 1000 };
            timer.Tick += delegate
            {
                // The timer stops on its first tick, so the wizard is closed once, like a single
                // cancel by the user.
                timer.Stop();
                // The open forms are copied with ToList because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.OfType<MarqueurForm>().ToList())
                {
                    Console.WriteLine("assistant de saisie du marqueur affiché, fermé");
                    form.Close();
                }
            };
            timer.Start();
            // The check blocks while its wizard is shown. The wizard's message loop is what lets
            // the timer tick and close it.
            bool ok = RalbenexAuthentificationFacade.GererRalbenexAuthentification();
            Console.WriteLine(ok ? "licence: marqueur valide, démarrage" : "licence: pas de marqueur, démarrage refusé");
            return ok ? 0 : 1;
        }
    }
}
