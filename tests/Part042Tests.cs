/*
 * Integration tests that run document creation, PDF form filling, the pieces list, returned-flow
 * reading, the follow-up list, the signature book and the licence check against a real MariaDB
 * database. One fixture builds the database for the whole collection. It writes a temporary
 * Winnot.ini, points the registry's WinnotClient at that folder, creates missing tables from the
 * data assembly's embedded script, and saves a file with a deed, two clients and a property that
 * the tests receive by injection. The tests run one at a time because they share the database, the
 * static ini path and registry values, which the fixture's Dispose puts back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Microsoft.Win32;
using Ralbenex.Common.Authentification.WinUI;
using Ralbenex.WinNotaires.Business;
using Ralbenex.WinNotaires.Business.Authentification;
using Ralbenex.WinNotaires.Business.ConsultationFluxRetour;
using Ralbenex.WinNotaires.Business.Formulaire;
using Ralbenex.WinNotaires.Business.Pieces;
using Ralbenex.WinNotaires.Data;
using Xunit;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;

/// <summary>
/// The office database of part 043 on MariaDB (missing tables created, with 045's mail tables), Winnot.ini found
/// through the registry, the office's town set; a file with a deed, a seller, a buyer and a house.
/// </summary>
public class Part042Database : IDisposable
{
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
    public Dossier Dossier;
    public Acte Acte;
    public Client Vendeur, Acquereur;
    public Bien Bien;
    /// <summary>
    /// Field initializers run before the constructor body, so this holds the path in use before the
    /// fixture overwrites WinIni, and Dispose restores it for later collections.
    /// </summary>
    private readonly string _ini = ParametresIni.WinIni;
    /// <summary>
    /// Null when either the key or the value is missing; Dispose then deletes the value instead of
    /// writing null back.
    /// </summary>
    private readonly object _client = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");

    public Part042Database()
    {
        // The folder has a fixed name and is reused across runs: only its data subfolder is
        // emptied, while the temp subfolder keeps files from earlier runs, which is why later
        // tests filter temp files by write time.
        string dir = Path.Combine(Path.GetTempPath(), "winnot042-tests");
        // The files' documents of an earlier run go: a new database numbers its documents from the start again.
        if (Directory.Exists(Path.Combine(dir, "donnees")))
            Directory.Delete(Path.Combine(dir, "donnees"), true);
        Directory.CreateDirectory(Path.Combine(dir, "donnees"));
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        // The ini is rewritten on each run; RALBENEX_MARIADB_ODBC, when set, replaces the default
        // connection string, and the two folder keys point the code at the fixture's data and temp
        // subfolders.
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + (Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? Odbc) +
            "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") + "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
        // CreateSubKey opens the key when it already exists, so the value is simply overwritten.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        // Every later ParametresIni read in this process, including the folder paths the tests
        // use, goes through this path until Dispose resets it.
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        string sql;
        // Lines whose trimmed text starts with "--" are dropped before the script is cut at each
        // ';', so a semicolon inside such a comment line does not split a statement.
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // Each statement is rewritten so the script can run again on an existing database: "CREATE
        // TABLE X" becomes "CREATE TABLE IF NOT EXISTS X", views are replaced, and functions are
        // created only when absent; existing tables keep their columns.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
        // A false return from CreateMissing fails the fixture, and with it every test of the
        // collection, with the given message.
        Assert.True(Ralbenex.WinNotaires.Mail.Data.MailTables.CreateMissing(), "MariaDB not reachable");
        // The insert adds a row only when PARAM is empty and the update then sets every row, so
        // whether PARAM held zero, one or several rows, each ends with the same town.
        WinnotDB.Connection.ExecuteSQL("INSERT INTO PARAM (PA_VILLE) SELECT 'ORLEANS' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM PARAM)");
        WinnotDB.Connection.ExecuteSQL("UPDATE PARAM SET PA_VILLE = 'ORLEANS'");
        // Without the reset, ParametresEtude could go on serving values it read before PARAM was
        // changed.
        ParametresEtude.ResetCache();

        // The file is saved first because the deed needs its Num in Dosnum; the clients and the
        // property are saved independently of both.
        Dossier = new Dossier { Nom = "VENTE DURAND / MARTIN" };
        Assert.True(Dossier.Save());
        Acte = new Acte { Dosnum = Dossier.Num, Nom1 = "Vente DURAND / MARTIN", Desc = "Vente", Sufb = "VTE" };
        Assert.True(Acte.Save());
        Vendeur = new Client { Nom = "DURAND", Prenom = "Paul", Qualite = "Monsieur", Type = TypeClientWinnot.PersonnePhysique, DateNaissance = new DateTime(1960, 4, 2), LieuNaissance = "ORLEANS" };
        Assert.True(Vendeur.Save());
        Acquereur = new Client { Nom = "MARTIN", Prenom = "Claire", Qualite = "Madame", Type = TypeClientWinnot.PersonnePhysique, DateNaissance = new DateTime(1985, 11, 23), LieuNaissance = "TOURS" };
        Assert.True(Acquereur.Save());
        // The street, postcode and town given here are what the IAL form test reads back from the
        // filled PDF.
        Bien = new Bien(TypeBien.BienSimple) { Texte = "Maison" };
        Bien.Adresses.ImportAdresse("12 rue des Lilas", "", "45000", "ORLEANS");
        Assert.True(Bien.Save());
        // RepertoireTemporaire now resolves to the fixture's temp subfolder; the text file becomes
        // the deed's document, which the certified-copy test extracts.
        string projet = Path.Combine(ParametresIni.RepertoireTemporaire, "projet042.doc");
        File.WriteAllText(projet, "Acte de vente DURAND / MARTIN");
        Assert.True(Acte.SaveDocument(projet));
    }

    // The office's town makes other parts check postcodes against 051's absent list: the row goes with the collection,
    // and the ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        // Every PARAM row is deleted, including the CRPCEN the signature test writes, not only the
        // town set by the constructor.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
        ParametresEtude.ResetCache();
        ParametresIni.WinIni = _ini;
        // DeleteValue with false does not throw when the value is already gone.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }
}

/// <summary>
/// One Part042Database instance is created before the first test of the collection and disposed
/// after the last; parallel runs are turned off because the fixture changes process-wide statics
/// and registry values.
/// </summary>
[CollectionDefinition("Part042", DisableParallelization = true)]
public class Part042Collection : ICollectionFixture<Part042Database> { }

[Collection("Part042")]
public class Part042Tests
{
    /// <summary>
    /// The same fixture instance reaches every test, so documents the tests add to its file
    /// accumulate there; the tests find their own records by titles no other test uses.
    /// </summary>
    private readonly Part042Database db;

    public Part042Tests(Part042Database db) { this.db = db; }

    [Fact]
    public void DocumentCreatedFromTemplate_IsRecordedThenOpeningStopsAtWord()
    {
        // The template is put in the data folder, where GetAndCheckTemplate resolves a bare file
        // name; reading "Modèle" back shows the created document is a copy of its bytes.
        File.WriteAllText(Path.Combine(ParametresIni.RepertoireDesDonnees, "Modele042.docx"), "Modèle");
        string fichier = BusinessFacade.CreateDocument(db.Dossier.Num, db.Acte.Num, "DOCX", "Projet d'acte", BusinessHelper.GetAndCheckTemplate("Modele042.docx"));

        Assert.Equal("Modèle", File.ReadAllText(fichier));
        // The title is used by this test only, so Single finds the record this CreateDocument call
        // wrote.
        DocaAct document = DocaActCollection.GetFromDossier(db.Dossier.Num).Single(d => d.Titre == "Projet d'acte");
        Assert.Equal(WinnotDocumentType.WordDocument, document.DocumentType);
        // The assertion expects a machine without Word; the message check ties the failure to that
        // cause rather than any other ApplicationException.
        var ex = Assert.Throws<ApplicationException>(() => BusinessFacade.OpenDocument(document.Num, db.Dossier.Num, db.Acte.Num, "DOCX"));
        Assert.Contains("Word n'est pas disponible", ex.Message);
        // A name with no file in the data folder is refused with an ApplicationException instead
        // of a null return.
        Assert.Throws<ApplicationException>(() => BusinessHelper.GetAndCheckTemplate("Absent042.docx"));
        // A spreadsheet gets the Excel code; copying onto an existing file is refused.
        string classeur = BusinessFacade.CreateDocument(db.Dossier.Num, db.Acte.Num, "XLSX", "Tableau", fichier);
        // The source here is the Word document just created; the record's type follows the
        // requested extension, not the source file.
        Assert.Equal(WinnotTools.GetCode(WinnotTools.CodeDocument.DocumentExcel), DocaActCollection.GetFromDossier(db.Dossier.Num).Single(d => d.Titre == "Tableau").Code);
        Assert.True(File.Exists(classeur));
        // Linking a path that does not exist gives null rather than an exception.
        Assert.Null(BusinessFacade.LinkGenericDocument(db.Dossier.Num, db.Acte.Num, "Absent", Path.Combine(ParametresIni.RepertoireTemporaire, "absent.doc")));
    }

    [Fact]
    public void DocumentFromAMissingTemplate_IsRefusedAndNotRecorded()
    {
        // The full path points into the temp folder where no such file is written.
        string modele = Path.Combine(ParametresIni.RepertoireTemporaire, "absent042.docx");
        Assert.Throws<ApplicationException>(() => BusinessFacade.CreateDocument(db.Dossier.Num, db.Acte.Num, "DOCX", "Sans modèle", modele));
        // The refusal comes before anything is recorded: no document with this title exists on the
        // file afterwards.
        Assert.DoesNotContain(DocaActCollection.GetFromDossier(db.Dossier.Num), d => d.Titre == "Sans modèle");
    }

    [Fact]
    public void CertifiedCopy_ExtractsTheDeedAndEndsWithoutWord_UnknownTypeDoesNothing()
    {
        var etapes = new List<string>();
        // Each progress event is kept as "percent text", so the expected list below checks values
        // and their order together.
        EventHandler<ProgressionEventArgs> suivi = (s, e) => etapes.Add(e.PourcentageProgression + " " + e.Texte);
        // The event is static; the finally block removes the handler so a failed assertion does
        // not leave it collecting events during later tests.
        SousProduit.OnWriteDocProgressed += suivi;
        try
        {
            string sortie = Path.Combine(ParametresIni.RepertoireTemporaire, "copie042.doc");
            // With type "COPA" exactly two steps are reported, 5 then 100, and no output file
            // exists afterwards on a machine without Word.
            SousProduit.Redact(db.Dossier.Num, db.Acte.Num, sortie, "COPA", null, "Maître DUPONT", "ORLEANS", null, null, null);
            Assert.Equal(new[] { "5 Extraction du document", "100 Terminé" }, etapes);
            Assert.False(File.Exists(sortie));
            etapes.Clear();
            // An unknown type raises no progress event at all.
            SousProduit.Redact(db.Dossier.Num, db.Acte.Num, sortie, "XXX", null, null, null, null, null, null);
            Assert.Empty(etapes);
        }
        finally
        {
            SousProduit.OnWriteDocProgressed -= suivi;
        }
    }

    /// <summary>
    /// Builds a one-page A4 PDF in the data folder with one text field per name, stacked 14 points
    /// apart from the top: field 0 covers y 780 to 792, field 1 y 766 to 778. It then saves the
    /// matching Formul record, marked as a property form when biens is true and as a
    /// sellers-and-buyers form otherwise, and returns the name unchanged.
    /// </summary>
    private static string Modele(string fichier, bool biens, params string[] champs)
    {
        using (var fs = new FileStream(Path.Combine(ParametresIni.RepertoireDesDonnees, fichier), FileMode.Create))
        {
            var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
            PdfWriter writer = PdfWriter.GetInstance(doc, fs);
            doc.Open();
            doc.Add(new iTextSharp.text.Paragraph(fichier));
            for (int i = 0; i < champs.Length; i++)
                writer.AddAnnotation(new TextField(writer, new iTextSharp.text.Rectangle(100, 780 - i * 14, 400, 792 - i * 14), champs[i]).GetTextField());
            doc.Close();
        }
        // The record is looked up by file name first, so a later run updates it instead of adding
        // a second one.
        Formul formul = Formul.GetFormul(fichier) ?? new Formul { Fichier = fichier };
        formul.Titre = fichier;
        formul.HasBiens = biens; formul.HasVendeurs = !biens; formul.HasAcquereurs = !biens;
        Assert.True(formul.Save());
        return fichier;
    }

    /// <summary>
    /// Fills a form through the factory and opens the PDF it wrote; the caller must Close the
    /// returned reader.
    /// </summary>
    private PdfReader Remplir(VariablesFormulaire variables, string fichier)
    {
        FormulaireRedacteur redacteur = FormulaireFactory.CreateFormulaireRedacteur(variables, fichier);
        Assert.IsType<FormulairePDF>(redacteur);
        DocaAct docaact = new DocaAct { DosNum = db.Dossier.Num, ActNum = db.Acte.Num, Titre = fichier };
        // The new ID comes before the write because the output file is named from docaact.Num.
        docaact.GetNewID();
        // The filled form is then handed to the system's PDF program, if the machine has one.
        try { redacteur.WriteDocument(docaact); } catch (System.ComponentModel.Win32Exception) { }
        // WriteDocument sets the record's code to the forms code; the PDF is then read from the
        // file's and deed's folder under the name built from "D" and that Num.
        Assert.Equal(WinnotTools.GetCode(WinnotTools.CodeDocument.Formulaires), docaact.Code);
        return new PdfReader(Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(docaact.DosNum, docaact.ActNum), WinnotDocumentHelper.GetDocumentName("D", docaact.Num, "PDF")));
    }

    [Fact]
    public void PdfForms_2672FromThePartiesAndIalFromTheProperty()
    {
        // Built as a sellers-and-buyers form; the variables are created from the property and then
        // given the fixture's seller and buyer.
        string f2672 = Modele("XF2672.pdf", false, "b52", "b55", "cac5", "a14", "a15", "a17", "a18", "cac7", "a33", "a37");
        VariablesFormulaire variables = VariablesFormulaire.CreateFromBien(db.Bien, Formul.GetFormul(f2672));
        variables.AjouterVariableFormulaireClient(variables.ItemsSelectionnesCollection, new[] { db.Vendeur }, TypeVariableFormulaire.Vendeurs);
        variables.AjouterVariableFormulaireClient(variables.ItemsSelectionnesCollection, new[] { db.Acquereur }, TypeVariableFormulaire.Acquereurs);
        // The year is read before and after filling so either value is accepted for the field
        // filled with the current year.
        int avant = DateTime.Now.Year;
        PdfReader pdf = Remplir(variables, f2672);
        int apres = DateTime.Now.Year;
        Assert.Equal("ORLEANS", pdf.AcroFields.GetField("b52"));
        // The form takes the year of the day it is filled, which may be either side of New Year.
        Assert.Contains(pdf.AcroFields.GetField("b55"), new[] { avant.ToString(), apres.ToString() });
        // Names come out as surname then first name; a15 and a17 carry the day of the seller's
        // birth date, zero-padded to two digits, and its year.
        Assert.Equal("DURAND Paul", pdf.AcroFields.GetField("a14"));
        Assert.Equal("02", pdf.AcroFields.GetField("a15"));
        Assert.Equal("1960", pdf.AcroFields.GetField("a17"));
        Assert.Equal("MARTIN Claire", pdf.AcroFields.GetField("a33"));
        Assert.Equal("TOURS", pdf.AcroFields.GetField("a37"));
        // The two fields must differ between the seller and the buyer; their exact values are not
        // checked.
        Assert.NotEqual(pdf.AcroFields.GetField("cac5"), pdf.AcroFields.GetField("cac7"));
        pdf.Close();

        // The IAL form is filled from the property alone, with no clients added.
        string ial = Modele("XFIAL.pdf", true, "voie_immeuble", "commune", "code_commune");
        pdf = Remplir(VariablesFormulaire.CreateFromBien(db.Bien, Formul.GetFormul(ial)), ial);
        Assert.Contains("12 rue des Lilas", pdf.AcroFields.GetField("voie_immeuble"));
        Assert.Equal("ORLEANS", pdf.AcroFields.GetField("commune"));
        Assert.Equal("45000", pdf.AcroFields.GetField("code_commune"));
        pdf.Close();

        // A form of no known kind is recorded and opened as a blank copy of its template.
        string autre = Modele("AUTRE042.pdf", true, "observations");
        pdf = Remplir(VariablesFormulaire.CreateFromBien(db.Bien, Formul.GetFormul(autre)), autre);
        Assert.Equal("", pdf.AcroFields.GetField("observations"));
        pdf.Close();

        // The format is chosen by extension, so a ".txt" name gives INCONNU.
        Assert.Equal(FormulaireFactory.enumFormatFormulaire.INCONNU, FormulaireFactory.GetFormulaireFormat("XF2672.txt"));
        // A PDF name with no Formul record and no file gives a null writer.
        Assert.Null(FormulaireFactory.CreateFormulaireRedacteur(variables, "ABSENT042.pdf"));
    }

    [Fact]
    public void PiecesOfAFile_DeedDocumentsAndGedReplies_FilteredByType()
    {
        // A file of its own keeps the list limited to what this test adds, whatever other tests
        // put on the fixture's file.
        Dossier dossier = new Dossier { Nom = "PIECES 042" };
        Assert.True(dossier.Save());
        Acte acte = new Acte { Dosnum = dossier.Num, Nom1 = "Vente", Desc = "Vente" };
        Assert.True(acte.Save());
        // A deed whose description is blank does not appear: the expected list holds only the
        // other deed.
        Acte sansIntitule = new Acte { Dosnum = dossier.Num, Nom1 = "Brouillon", Desc = " " };
        Assert.True(sansIntitule.Save());
        var courrier = new DocaAct { DosNum = dossier.Num, ActNum = acte.Num, Titre = "Lettre au vendeur", DocumentExtension = "DOC" };
        courrier.GetNewID();
        courrier.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.CourriersClient);
        Assert.True(courrier.Save());
        var requisition = new DocaAct { DosNum = dossier.Num, ActNum = acte.Num, Titre = "Réquisition" };
        requisition.GetNewID();
        requisition.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.Requisitions);
        Assert.True(requisition.Save());
        string reponse = Path.Combine(ParametresIni.RepertoireTemporaire, "reponse042.pdf");
        File.WriteAllText(reponse, "%PDF-1.4");
        var ged = new Ralbenex.WinNotaires.Business.Ged.QuavodexGedXTools();
        // The reply stored in document management is tied to the requisition through its Num; the
        // list shows it under the reply's file name without extension, while the requisition
        // itself is not listed.
        Assert.True(new Docged { Gedid = ged.AddDocument(reponse, ged.CreateOrGetFolderID("WINNOT", "DOSSIERS", "Dossier " + dossier.Num, "")), Num = requisition.Num }.Save());

        var pieces = Ralbenex.WinNotaires.Business.Pieces.Pieces.FromDossier(dossier).ToList();
        Assert.Equal(new[] { "Acte Vente", "EtatHorsFormalite reponse042", "Courrier Lettre au vendeur" },
            pieces.Select(p => p.PieceType + " " + p.DocumentDisplayName));
        Assert.Equal(EnumPieceSource.Ged, pieces[1].PieceSource);
        // With a type filter only the letter remains, out of the three pieces listed without one.
        var courriers = Ralbenex.WinNotaires.Business.Pieces.Pieces.FromDossier(dossier, new List<EnumPieceType> { EnumPieceType.Courrier }).ToList();
        Assert.Equal("Lettre au vendeur", Assert.Single(courriers).DocumentDisplayName);
    }

    [Fact]
    public void ReturnedFlows_OnlyPlaneteMessagesListed_OneShownAsHtml()
    {
        // The folder sits in the reused temp folder, so each run overwrites its three files.
        string dossier = Path.Combine(ParametresIni.RepertoireTemporaire, "retours042-tests");
        Directory.CreateDirectory(dossier);
        // The reply is base64-encoded into the envelope's content element; only this envelope
        // yields an entry, while the second XML and the text file are skipped and the callback is
        // called once.
        string contenu = "<reponse><label><intitule-dossier>VENTE DURAND</intitule-dossier><reference-action>DEP-42</reference-action></label>" +
            "<mention-publication><date-du-depot>2026-03-09</date-du-depot><nom-conservation>Orléans 1</nom-conservation></mention-publication></reponse>";
        File.WriteAllText(Path.Combine(dossier, "retour.xml"), "<e xmlns:p=\"http://planete.notaires.fr\"><p:timestamp>2026-03-10T10:16:00</p:timestamp><p:content>" +
            Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(contenu)) + "</p:content></e>");
        File.WriteAllText(Path.Combine(dossier, "autre.xml"), "<e xmlns:p=\"http://planete.notaires.fr\"><p:content>x</p:content></e>");
        File.WriteAllText(Path.Combine(dossier, "notes.txt"), "pas du XML");

        var etats = new List<string>();
        ConsultationFluxRetourBusiness.Instance.Actualiser(dossier, etats.Add);
        // FilesCollection belongs to the singleton Instance and holds the result of the last
        // Actualiser call.
        FluxRetour flux = Assert.Single(ConsultationFluxRetourBusiness.Instance.FilesCollection);
        Assert.Equal("VENTE DURAND", flux.IntituleDossier);
        Assert.Equal(new DateTime(2026, 3, 9), flux.DateDepot);
        Assert.Equal("Orléans 1", flux.ConservationHyp);
        Assert.Single(etats);

        // One second is taken off to allow for file time resolution; the filter is needed because
        // earlier runs' pages stay in the temp folder.
        DateTime avant = DateTime.Now.AddSeconds(-1);
        // The page is then handed to the system's browser, if the machine has one.
        try { flux.AfficherHtml(); } catch (System.ComponentModel.Win32Exception) { }
        FileInfo html = new DirectoryInfo(ParametresIni.RepertoireTemporaire).GetFiles("*.html").Where(f => f.LastWriteTime >= avant).Single();
        string page = File.ReadAllText(html.FullName);
        Assert.Contains("Mention de publication", page);
        Assert.Contains("DEP-42", page);
    }

    [Fact]
    public void FollowUpList_RequisitionReplyListedUnderSiWithinItsDates_ReportedAsHtml()
    {
        // The file and deed numbers are cast to int for this constructor.
        var requisition = new Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF((int)db.Dossier.Num, (int)db.Acte.Num) { CodeSages = "4504P01", Titre = "Réquisition suivi 042" };
        Assert.True(new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(requisition).Save());
        // The identifier contains the requisition's number, so rows left by earlier runs never
        // match this one.
        string dgi = "DGI-SUIVI-" + requisition.Numero;
        // Received on a day of its own: replies of other days are left unread (their filings are not looked up).
        var jour = new DateTime(2042, 4, 2);
        // The reply row is written with a timestamp formatted yyyyMMddHHmmss at 10:00 on that day,
        // inside the one-day range the SI query uses below.
        Assert.True(Tahist.UpdateTaHIST(requisition.NumeroDocument, requisition.NumeroDocument, dgi, "10", jour.AddHours(10).ToString("yyyyMMddHHmmss"), (int)db.Acte.Num, (int)db.Dossier.Num, 0, "", "ADM", "", ""));
        try
        {
            var si = Ralbenex.WinNotaires.Suivi.Edition.FromSuiviFormalites(ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeFormalite.Requisition,
                ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeRetour.SI, jour, jour);
            var ligne = Assert.Single(si, e => e.IdentifiantPlanete == dgi);
            Assert.Equal("REQUISITION (SI AR)", ligne.TypeFormalite);
            Assert.Equal(db.Dossier.Nom, ligne.NomDossier);
            Assert.Equal("Réquisition suivi 042", ligne.Nom);
            // Out of the dates, or asked among the internal registers (RI), the reply is not listed.
            Assert.DoesNotContain(Ralbenex.WinNotaires.Suivi.Edition.FromSuiviFormalites(ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeFormalite.Requisition,
                ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeRetour.SI, jour.AddDays(-10), jour.AddDays(-1)), e => e.IdentifiantPlanete == dgi);
            Assert.DoesNotContain(Ralbenex.WinNotaires.Suivi.Edition.FromSuiviFormalites(ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeFormalite.Requisition,
                ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeRetour.RI, jour, jour), e => e.IdentifiantPlanete == dgi);
            // The XSLT turns the listed rows into HTML table cells, which the assertions look up
            // as whole cells.
            string html = Ralbenex.WinNotaires.Suivi.Edition.TransformXsltEdition(si);
            Assert.Contains("<td>" + dgi + "</td>", html);
            Assert.Contains("<td>Réquisition suivi 042</td>", html);
        }
        finally
        {
            // The reply goes: the next run's fixture empties the files folder, where its requisition is read from.
            Assert.True(Tahist.GetTahist(requisition.NumeroDocument).Delete());
        }
    }

    [Fact]
    public void FollowUpList_RejectedDepositReplyIsReadAsADepositRow()
    {
        // A deposit's rejection (SI RJ) as the list reads its TAHIST row; no filing has its document number, so no field is filled.
        var jour = new DateTime(2042, 4, 3);
        // The row is only built in memory; document number 0 is what leaves every filing field
        // empty.
        var tahist = new Tahist { Docnum = 0, Fluxid = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.RefusDefinitifDepot).ToString(), Horodatage = "20420403100000" };
        Assert.Equal("DEPOT (RESULTAT DEPOT)", new Ralbenex.WinNotaires.Suivi.Edition(tahist, jour, jour).TypeFormalite);
    }

    /// <summary>
    /// As `E 042 suivi-envoyer`: the card middleware's stand-in with a notary's card and the signature factory published by
    /// Remoting on 127.0.0.1:9090 (CITRIX=OUI), Planète at its stand-in on 127.0.0.1:8098 for the office's CRPCEN.
    /// </summary>
    [Fact]
    public void SignatureBook_RequisitionToSignIsSignedThenSentToPlanete()
    {
        // The ini text is kept so the finally block can restore it after the extra keys are
        // appended for the signature code.
        string ini = File.ReadAllText(ParametresIni.WinIni);
        File.AppendAllText(ParametresIni.WinIni, "OTACTIF=NON\r\nREALSSLACTIF=NON\r\nCITRIX=OUI\r\nPROXY_PLANETE=127.0.0.1:8098\r\n");
        Tests.Support.NativeStandIns.Load();
        object version;
        // Writing under HKEY_LOCAL_MACHINE needs rights to create the key; the earlier value is
        // kept and restored, or deleted when there was none.
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\TrustyCom\TrustyPack\lastinstall"))
        {
            version = key.GetValue("Version");
            key.SetValue("Version", "2.3.5");
        }
        string carte = Path.Combine(ParametresIni.RepertoireTemporaire, "carte042");
        Directory.CreateDirectory(carte);
        File.WriteAllBytes(Path.Combine(carte, "sceau.gif"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 });
        File.WriteAllText(Path.Combine(carte, "carte.txt"), "DN=CN=Maitre Jean Test (12345670123), O=Notaires\nPOLICIES=1.2.250.1.78.1.1.3.1.3.1.2.2.3.1;1.2.250.1.78.1.1.3.1.3.1.1.8\n"
            + "EXTENSIONS=2.5.29.15;1.3.6.1.5.5.7.1.3\nCERTINFO=16\nSCEAU=sceau.gif\n");
        // The card description file is found through this environment variable, which the finally
        // block clears.
        Environment.SetEnvironmentVariable("TSHL_CARD", Path.Combine(carte, "carte.txt"));
        // Only one channel named "tcp" can be registered per process, so a second run of this test
        // in the same process reuses the first; the channel and service stay registered until the
        // process ends.
        if (System.Runtime.Remoting.Channels.ChannelServices.GetChannel("tcp") == null)
        {
            Type tcp = Type.GetType("System.Runtime.Remoting.Channels.Tcp.TcpChannel, System.Runtime.Remoting, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", true);
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel((System.Runtime.Remoting.Channels.IChannel)Activator.CreateInstance(tcp,
                new System.Collections.Hashtable { ["port"] = 9090, ["bindTo"] = "127.0.0.1" }, null, null), false);
        }
        // Singleton mode makes one SignatureServiceFactory serve every remote call on
        // "SignatureService.rem".
        if (!System.Runtime.Remoting.RemotingConfiguration.GetRegisteredWellKnownServiceTypes().Any(t => t.ObjectUri == "SignatureService.rem"))
            System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(typeof(ZalsaRen.WinNotaires.Signature.SignatureServiceFactory),
                "SignatureService.rem", System.Runtime.Remoting.WellKnownObjectMode.Singleton);
        // PARAM has no key: its row is written anew with the office's town and CRPCEN.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
        // The cache is reset so that Current starts from the now empty table before the town and
        // CRPCEN are set and saved; the fixture's Dispose deletes this row again.
        ParametresEtude.ResetCache();
        ParametresEtude.Current.VilleEtude = "ORLEANS";
        ParametresEtude.Current.Crpcen = "75001";
        Assert.True(ParametresEtude.Current.Save());
        try
        {
            // The helper process is started with the office's CRPCEN and listens on the port the
            // ini's PROXY_PLANETE names; disposing it at the end of the using block stops it.
            using (new Tests.Support.StubServerProcess("PlaneteServices", 8098, "--crpcen", "75001"))
            {
                // The book lists what was saved from the day the test started (the save may fall after midnight).
                DateTime debut = DateTime.Today;
                var requisition = new Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF((int)db.Dossier.Num, (int)db.Acte.Num)
                    { CodeSages = "4504P01", Titre = "Réquisition parapheur", Etat = ZalsaRen.WinNotaires.Common.Teleactes.EtatRequis.RequisValiderPourEnvoyerABC };
                requisition.Demandeur.Crpcen = "75001";
                Assert.True(new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(requisition).Save());
                // Lists one tab of the book from today onward, keeping only this requisition's
                // rows by document number.
                Func<Ralbenex.WinNotaires.Suivi.EtatParapheur, List<Ralbenex.WinNotaires.Suivi.SuiviTeleactes>> liste = etat =>
                    Ralbenex.WinNotaires.Suivi.SuiviTeleactes.FormaliteParapheurColToSuivis(etat, new ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi { DateDebut = debut })
                        .Where(l => l.DocNum == requisition.NumeroDocument).ToList();
                Func<ZalsaRen.WinNotaires.Common.Teleactes.EtatRequis> etatLu = () => Requis.GetRequisFromDocNum(requisition.NumeroDocument).EtatRequis;

                // Before signing, the requisition appears under flows to sign and not under flows
                // to send.
                var aSigner = Assert.Single(liste(Ralbenex.WinNotaires.Suivi.EtatParapheur.FluxASigner));
                Assert.Equal(ZalsaRen.WinNotaires.Common.Teleactes.SuiviTypeFormaliteAll.Requisition, aSigner.TypeFormalite);
                Assert.Empty(liste(Ralbenex.WinNotaires.Suivi.EtatParapheur.FluxAEnvoyer));
                // Nothing is sent before it is signed.
                Assert.False(aSigner.SendFlux());
                // Signing moves the state to RequisitionSignee and stores a signed flux, read back
                // through a fresh controller loaded by number.
                Assert.True(aSigner.SignFlux());
                Assert.Equal(ZalsaRen.WinNotaires.Common.Teleactes.EtatRequis.RequisitionSignee, etatLu());
                Assert.Contains("sigFlux", new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur((int)requisition.Numero).Requisition.FluxSigne);

                Assert.Empty(liste(Ralbenex.WinNotaires.Suivi.EtatParapheur.FluxASigner));
                // The flux-to-send tab lists RequisPretAEnvoyerABC, a state that nothing in 048 sets: the signed
                // requisition is sent from its row.
                Assert.Empty(liste(Ralbenex.WinNotaires.Suivi.EtatParapheur.FluxAEnvoyer));
                // The send date is bracketed by two readings of today, so a run crossing midnight
                // still passes.
                DateTime avantEnvoi = DateTime.Today;
                Assert.True(aSigner.SendFlux());
                DateTime apresEnvoi = DateTime.Today;
                Assert.Equal(ZalsaRen.WinNotaires.Common.Teleactes.EtatRequis.EnvoyeeEnCoursDeTraitement, etatLu());
                Assert.InRange(Requis.GetRequisFromDocNum(requisition.NumeroDocument).DateEnvoiFlux.Date, avantEnvoi, apresEnvoi);
            }
        }
        finally
        {
            // Restores the ini text, clears the card variable and puts the registry version back,
            // even when an assertion above failed.
            File.WriteAllText(ParametresIni.WinIni, ini);
            Environment.SetEnvironmentVariable("TSHL_CARD", null);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\TrustyCom\TrustyPack\lastinstall"))
                if (version == null) key.DeleteValue("Version", false); else key.SetValue("Version", version);
        }
    }

    [Fact]
    public void LicenceMarkerCheck_RefusesWithoutMarker()
    {
        // Precondition: no marker file exists at that path; if one does, the test fails here.
        Assert.False(File.Exists(MarquageHelper.CheminMarqueur));
        bool assistant = false;
        // The Tick only fires while the call under test runs a message loop, such as the one of a
        // form it shows; stopping the timer on the first tick makes the check run once.
        var timer = new Timer { Interval = 1000 };
        timer.Tick += delegate
        {
            timer.Stop();
            // Every open MarqueurForm is closed and its appearance recorded; if none is open at
            // that tick, assistant stays false and the last assertion fails.
            foreach (Form form in Application.OpenForms.OfType<MarqueurForm>().ToList())
            {
                assistant = true;
                form.Close();
            }
        };
        timer.Start();
        Assert.False(RalbenexAuthentificationFacade.GererRalbenexAuthentification());
        Assert.True(assistant);
    }
}
