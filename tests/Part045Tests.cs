/*
 * Integration tests that store mails against a file number in a MariaDB database reached through
 * ODBC, then read them back. Part045Database, shared by the test class as an xUnit class fixture,
 * writes a Winnot.ini in a temporary folder and points ParametresIni.WinIni and the registry's
 * WinnotClient value at it. It then clears WinnotDB's static connection by reflection and runs the
 * embedded SQL script and MailTables.CreateMissing before any test, and Dispose puts the ini path
 * and registry value back. Part045Mail implements IMapiMessage in memory with fixed recipients and
 * a file attachment. Each test saves mails with Message.SaveMessageBdd under a random file number,
 * then reads them through Message, MessageCollection, MapiMessage or MailViewerForm.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Mail;
using Ralbenex.WinNotaires.Mail.Data;
using Xunit;
using ZalsaRen.Common.Mapi;
using Message = Ralbenex.WinNotaires.Mail.Data.Message;
using WinnotDB = Ralbenex.WinNotaires.Data.WinnotDB;

/// <summary>
/// The office database of part 043 on MariaDB (ralbenex_test) with the mail tables of part 045;
/// only missing tables are created.
/// </summary>
public class Part045Database : IDisposable
{
    /// <summary>
    /// Used only when the RALBENEX_MARIADB_ODBC environment variable is unset, so another server
    /// can be chosen without editing the tests.
    /// </summary>
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
    private readonly string _ini = ParametresIni.WinIni;
    /// <summary>
    /// Both fields are read when the fixture is built, before the constructor changes anything, so
    /// Dispose can restore them. The registry value is null when either the key or the value is
    /// absent.
    /// </summary>
    private readonly object _client = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");

    public Part045Database()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot045-tests");
        Directory.CreateDirectory(Path.Combine(dir, "donnees"));
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        // The ini holds the ODBC connection string under BaseMySql and the two folders just
        // created. Every test of this class therefore works on files under the temporary folder.
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + (Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? Odbc) +
            "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") + "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        string sql;
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // The rewrites make each CREATE statement harmless on a database that already has the
        // object, so the script can run again on a shared database. ExecuteSQL's result is not
        // checked here.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
        // This is the only check that the server answered. A failure stops every test of the class
        // at fixture creation.
        Assert.True(MailTables.CreateMissing(), "MariaDB not reachable");
    }

    // The ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        ParametresIni.WinIni = _ini;
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }
}

/// <summary>A mail as a MAPI provider hands it over (the inbox side).</summary>
public class Part045Mail : IMapiMessage
{
    public class Recip : IMapiRecip
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public MapiRecipType Type { get; set; }
        public override string ToString() { return Name; }
    }

    public class Attachement : IMapiAttachement
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public void Prepare() { }
        /// <summary>
        /// The file is copied, overwriting any earlier copy, to "&lt;prefix&gt;_&lt;Name&gt;" in
        /// the given folder. Path is then moved to the copy, so later reads see the extracted file,
        /// not the source.
        /// </summary>
        public bool ExtractTo(string path, string prefixeFileName)
        {
            string target = System.IO.Path.Combine(path, prefixeFileName + "_" + Name);
            File.Copy(Path, target, true);
            Path = target;
            return true;
        }
    }

    /// <summary>
    /// Every mail gets one To and one CC recipient. The viewer and read-back tests check their
    /// addresses.
    /// </summary>
    public Part045Mail()
    {
        To.Add(new Recip { Name = "Office", Address = "office@example.org", Type = MapiRecipType.To });
        CC.Add(new Recip { Name = "Clerc", Address = "clerc@example.org", Type = MapiRecipType.CC });
    }

    public string Summary { get { return Subject; } }
    public DateTime Date { get; set; }
    public string Subject { get; set; }
    public bool UnRead { get { return true; } }
    public string Text { get; set; }
    public string HTMLBody { get; set; }
    public bool IsHtml { get; set; }
    public bool HasAttachments { get { return Attachments.Count > 0; } }
    public string SenderDisplayName { get { return From.Name; } }
    public IMapiRecip From { get; set; } = new Recip { Name = "Paul Durand", Address = "paul.durand@example.org" };
    public MailAttachments Attachments { get; } = new MailAttachments();
    public MailRecips To { get; } = new MailRecips(MapiRecipType.To);
    public MailRecips CC { get; } = new MailRecips(MapiRecipType.CC);
    public MailRecips BCC { get; } = new MailRecips(MapiRecipType.BCC);
    /// <summary>
    /// These members do nothing and return false.
    /// </summary>
    public bool Send(bool showMapiDialog) { return false; }
    public bool Delete() { return false; }
    public string PathToSave { get; set; }
    public bool Save() { return false; }
}

[Collection("WinnotDatabase")]
public class Part045Tests : IClassFixture<Part045Database>
{
    /// <summary>
    /// One shared generator, so that tests created in the same process do not repeat a seed.
    /// </summary>
    private static readonly Random Rnd = new Random();

    /// <summary>
    /// The fixture is only requested so that xUnit builds the database before the tests run. It is
    /// not kept.
    /// </summary>
    public Part045Tests(Part045Database db)
    {
    }

    /// <summary>
    /// Returns a file number from 100000 to 899999. The database is shared and never cleared of
    /// mails, so a fresh number keeps each test's lists limited to the mails it saved.
    /// </summary>
    private static decimal NouveauDossier()
    {
        return Rnd.Next(100000, 900000);
    }

    /// <summary>
    /// Every call rewrites the same temporary attachment file with the same text, so the content
    /// that tests check does not depend on which test ran first.
    /// </summary>
    private static Part045Mail Mail(string subject, string text)
    {
        var mail = new Part045Mail { Subject = subject, Text = text, Date = new DateTime(2026, 3, 4, 14, 5, 0) };
        string file = Path.Combine(Path.GetTempPath(), "part045-piece.txt");
        File.WriteAllText(file, "contenu de la pièce");
        mail.Attachments.Add(new Part045Mail.Attachement { Name = "piece.txt", Path = file });
        return mail;
    }

    [Fact]
    public void MailStoredAndReadBack()
    {
        decimal dossier = NouveauDossier();
        // The two middle arguments are passed as 0 and null in every test. The category decides
        // where the mail is listed and whether it reads back as sent.
        decimal numero = Message.SaveMessageBdd(Mail("Compromis Durand", "Bonjour, voici le compromis."), dossier, 0, null, TTypeMessageEnum.tmMailRecu);
        Assert.True(numero > 0);

        Message relu = Message.GetMessage(numero);
        Assert.NotNull(relu);
        Assert.Equal(dossier, relu.NumeroDossier);
        Assert.False(relu.IsEnvoi);
        Assert.Equal("paul.durand@example.org", relu.FromEMail);
        Assert.Equal("office@example.org", relu.ToEMail);
        Assert.Equal(new DateTime(2026, 3, 4, 14, 5, 0), relu.Date);

        // Building a MapiMessage from the stored row must return the original subject, text,
        // sender name, CC and attachment. The attachment's Path must lead to a file that still
        // holds the written text.
        var mapi = new MapiMessage(relu);
        Assert.Equal("Compromis Durand", mapi.Subject);
        Assert.Equal("Bonjour, voici le compromis.", mapi.Text);
        Assert.Equal("Paul Durand", mapi.SenderDisplayName);
        Assert.Equal("clerc@example.org", mapi.CC[0].Address);
        IMapiAttachement piece = Assert.Single(mapi.Attachments);
        Assert.Equal("contenu de la pièce", File.ReadAllText(piece.Path));

        // Without the boolean, the list for the file holds the received mail.
        Assert.Equal(new[] { numero }, MessageCollection.GetListeDesMessageFromNumeroDossier(dossier).Select(m => m.Numero));
    }

    [Fact]
    public void ListOfSentMailsKeepsCategories2And4()
    {
        decimal dossier = NouveauDossier();
        decimal envoye = Message.SaveMessageBdd(Mail("Envoi", "envoyé"), dossier, 0, null, TTypeMessageEnum.tmEnvoye);
        decimal formulaire = Message.SaveMessageBdd(Mail("Formulaire", "formulaire"), dossier, 0, null, TTypeMessageEnum.tmEnvoyeFormulaire);
        Message.SaveMessageBdd(Mail("Reçu", "reçu"), dossier, 0, null, TTypeMessageEnum.tmMailImporteBoiteReception);

        // With false, only the sent and form-sent mails are listed, in save order. The imported
        // inbox mail is left out, but GetMapiMessageFromDosNum still returns all three.
        Assert.Equal(new[] { envoye, formulaire }, MessageCollection.GetListeDesMessageFromNumeroDossier(dossier, false).Select(m => m.Numero));
        Assert.Equal(3, MessageCollection.GetMapiMessageFromDosNum(dossier).Count);
        Assert.True(Message.GetMessage(envoye).IsEnvoi);
    }

    [Fact]
    public void ShowAllListKeepsEveryCategoryBut11()
    {
        decimal dossier = NouveauDossier();
        decimal envoye = Message.SaveMessageBdd(Mail("Envoi", "envoyé"), dossier, 0, null, TTypeMessageEnum.tmEnvoye);
        decimal saisi = Message.SaveMessageBdd(Mail("Saisi", "saisi"), dossier, 0, null, TTypeMessageEnum.tmSaisi);
        Message.SaveMessageBdd(Mail("Reçu", "reçu"), dossier, 0, null, TTypeMessageEnum.tmMailRecu);

        // With true, the sent and entered messages are listed and the received one is not.
        Assert.Equal(new[] { envoye, saisi }, MessageCollection.GetListeDesMessageFromNumeroDossier(dossier, true).Select(m => m.Numero));
    }

    [Fact]
    public void NoFileNumberStoresNothing()
    {
        // Both a zero file number and a null mail give -1, so a caller can tell a refused save
        // from a stored number.
        Assert.Equal(-1, Message.SaveMessageBdd(Mail("x", "y"), 0, 0, null, TTypeMessageEnum.tmMailRecu));
        Assert.Equal(-1, Message.SaveMessageBdd(null, 5, 0, null, TTypeMessageEnum.tmMailRecu));
    }

    [Fact]
    public void DeletedMailLosesRowsAndFiles()
    {
        decimal dossier = NouveauDossier();
        decimal numero = Message.SaveMessageBdd(Mail("A supprimer", "texte"), dossier, 0, null, TTypeMessageEnum.tmMailRecu);
        Message message = Message.GetMessage(numero);
        // Repertoire holds the full path of the attachment's stored file, which must exist before
        // the delete.
        string piece = message.MessagesPieces[0].Repertoire;
        Assert.True(File.Exists(piece));

        // Delete must remove the row, the attachment file and the file's listing together.
        Assert.True(message.Delete());
        Assert.Null(Message.GetMessage(numero));
        Assert.False(File.Exists(piece));
        Assert.Empty(MessageCollection.GetListeDesMessageFromNumeroDossier(dossier));
    }

    /// <summary>
    /// Reads the Text of a private control field by name. If the field is renamed, GetField returns
    /// null and the call throws.
    /// </summary>
    private static string Champ(MailViewerForm form, string name)
    {
        var field = typeof(MailViewerForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        return ((Control)field.GetValue(form)).Text;
    }

    [Fact]
    public void ViewerShowsStoredMail()
    {
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            return; // the viewer needs a display (xvfb-run -a)
        decimal dossier = NouveauDossier();
        decimal numero = Message.SaveMessageBdd(Mail("Vu dans la visionneuse", "corps du mail"), dossier, 0, null, TTypeMessageEnum.tmMailRecu);
        using (var form = new MailViewerForm(dossier, numero))
        {
            form.Show();
            // Pending window messages are processed before the fields are read.
            Application.DoEvents();
            Assert.Equal("Vu dans la visionneuse", Champ(form, "uiObjet"));
            Assert.Contains("paul.durand@example.org", Champ(form, "uiFrom"));
            form.Close();
        }
    }
}
