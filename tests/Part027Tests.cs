using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;
using Ralbenex.Connecteur.Plugin.Core;
using Ralbenex.Connecteur.WinNotaires.Plugin;
using Ralbenex.WinNotaires.Data;
using Xunit;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;

/// <summary>
/// The office database of part 043 on MariaDB (ODBC); its schema is created when absent or older, and Winnot.ini
/// is found as the program finds it (registry key WinnotClient). No GED Online is configured.
/// </summary>
public class Part027Database
{
    /// <summary>
    /// Default connection string, used only when RALBENEX_MARIADB_ODBC is unset. That variable
    /// replaces the whole string, not single keys.
    /// </summary>
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

    /// <summary>
    /// xUnit builds this once for all tests of Part027Tests, before the first one runs. An
    /// exception here fails every test of the class.
    /// </summary>
    public Part027Database()
    {
        // A fixed folder, reused by every run. CreateDirectory leaves an existing folder as it is,
        // and WriteAllText rewrites Winnot.ini each time.
        string dir = Path.Combine(Path.GetTempPath(), "winnot027-tests");
        Directory.CreateDirectory(Path.Combine(dir, "donnees"));
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"),
            "[QUAVODEX]\r\nBaseMySql=" + (Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? Odbc) +
            "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") + "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") +
            "\r\nDernierConnecte=ADM\r\n");
        // The value is written under the current user and stays there after the tests; each run
        // points it at this folder again.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        // Set as well as the registry value, so code reading the ini path from ParametresIni uses
        // this file too.
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);

        // Absent, or older than its DESAACT.DOS_NUM column: (re)created.
        // A file's mails (045's tables) are listed with its documents.
        Ralbenex.WinNotaires.Mail.Data.MailTables.CreateMissing();
        // ExecuteSQL reports failure as false. The query fails when the table or its DOS_NUM
        // column is missing, and only then is the script run; an up-to-date base keeps its rows.
        if (WinnotDB.Connection.ExecuteSQL("SELECT DOS_NUM FROM DESAACT"))
            return;
        string sql;
        // Comment lines are removed first so each statement starts with its own keyword. Otherwise
        // a statement after a comment would take its second and third words from the comment.
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // Empty pieces, such as the one after the last ';', are skipped.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
        {
            // '(' splits words so a name written against its bracket stands alone. "CREATE TABLE
            // DESAACT(" gives "TABLE" and "DESAACT", so the drop reads "DROP TABLE IF EXISTS
            // DESAACT". Each statement needs at least three words.
            string[] words = statement.Split(new[] { ' ', '\n', '\r', '(' }, StringSplitOptions.RemoveEmptyEntries);
            // Dropping first lets an older table of the same name be replaced instead of making
            // the create fail. Its result is not checked.
            WinnotDB.Connection.ExecuteSQL("DROP " + words[1] + " IF EXISTS " + words[2]);
            WinnotDB.Connection.ExecuteSQL(statement);
        }
        Ralbenex.WinNotaires.Mail.Data.MailTables.CreateMissing();
        // Checked after the rebuild, so an unreachable base stops the class with this message.
        Assert.True(WinnotDB.Connection.ExecuteSQL("SELECT 1 FROM UTILISAT"), "MariaDB not reachable");
    }
}

public class Part027Tests : IClassFixture<Part027Database>
{
    /// <summary>
    /// The plug-in as 065's connector creates it.
    /// </summary>
    private static IPlugin Plugin()
    {
        return new WinnotPlugin();
    }

    private static Dossier NouveauDossier(string nom, string reference)
    {
        var dossier = new Dossier { Nom = nom, Reference = reference };
        Assert.True(dossier.Save());
        return dossier;
    }

    [Fact]
    public void PluginFactory_FindsAndLoadsTheWinnotPluginOfItsFolder()
    {
        // The plug-in's folder: the test runner runs a shadow copy of the factory, so its own file in the
        // build folder would not be told apart from it; the plug-in dll alone is put in a folder of its own.
        string dir = Path.Combine(Path.GetTempPath(), "connecteur027-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // CodeBase gives the dll's build-folder path, not the shadow copy the runner loaded.
        string plugin027 = new Uri(typeof(WinnotPlugin).Assembly.CodeBase).LocalPath;
        File.Copy(plugin027, Path.Combine(dir, Path.GetFileName(plugin027)));

        IPlugin plugin = new PluginFactory().CreatePlugin(dir);
        Assert.NotNull(plugin);
        Assert.Equal("WinnotPlugin", plugin.GetType().Name);
        Assert.Equal("Ralbenex.Connecteur.WinNotaires.Plugin", plugin.GetPluginName());
    }

    [Fact]
    public void Searches_FindTheClientFileDeedPropertyAndUserOfTheOffice()
    {
        IPlugin plugin = Plugin();
        var dossier = NouveauDossier("VENTE ZRECH027", "Z027-0001");
        // The ZRECH027 marker keeps the searches below from matching rows left by other tests.
        var client = new ZalsaRen.WinNotaires.Business.Client { Nom = "ZRECH027", Prenom = "Paul", Type = TypeClientWinnot.PersonnePhysique, DateNaissance = new DateTime(1970, 5, 12) };
        var acte = new ZalsaRen.WinNotaires.Business.Acte { Dosnum = dossier.Num, Nom1 = "Vente ZRECH027" };
        var bien = new Bien(TypeBien.BienSimple) { Texte = "Maison" };
        bien.Adresses.ImportAdresse("7 allée ZRECH027", "", "45000", "ORLEANS");
        bien.Cadastres.Add(new Cadastre(bien) { Section = "ZK", Numero = "27" });
        var utilisateur = new ZalsaRen.WinNotaires.Business.Utilisateur { Initiales = "Z27", Nom = "ZRECH", Prenom = "Anne", MotDePasse = "Secret" };
        try
        {
            Assert.True(client.Save() && acte.Save() && bien.Save() && utilisateur.Save());

            // Name and first name are matched by their start and whatever their case: "zrech027"
            // and "pa" find "ZRECH027 Paul".
            IClient trouve = plugin.GetClient("zrech027", "pa", EnumPersonnes.PersonnePhysique, 10).ReturnValue.Single();
            Assert.Equal("ZRECH027 Paul", trouve.NomPrenoms);
            Assert.Empty(plugin.GetClient("zrech027", null, EnumPersonnes.PersonneMorale, 10).ReturnValue);

            // The reference is matched by its start: "Z027-" finds "Z027-0001".
            IDossier parReference = plugin.GetDossierByReference("Z027-", 0).ReturnValue.Single();
            Assert.Equal("VENTE ZRECH027", parReference.Intitule);
            IActe deed = plugin.GetActesByDossier(parReference, EnumSigned.Tous, 0, false).ReturnValue.Single();
            Assert.Equal("Vente ZRECH027", deed.Intitule);
            // The deed is unsigned, so the signed-only search leaves it out.
            Assert.Empty(plugin.GetActesByDossier(parReference, EnumSigned.Signes, 0, false).ReturnValue);

            // Postal code and town are matched by their start ("45" and "orl" for 45000 ORLEANS);
            // the section must be equal.
            IImmeuble immeuble = plugin.GetImmeuble("ZRECH027", "45", "orl", null, null, "ZK", null, 10).ReturnValue.Single();
            Assert.Equal(bien.Id.ToString(), immeuble.Identifiant);
            Assert.Equal("27", immeuble.NumeroDePlanCadastral);
            Assert.Empty(plugin.GetImmeuble("ZRECH027", null, null, null, null, "AB", null, 10).ReturnValue);

            IUtilisateur user = plugin.GetUtilisateurs().ReturnValue.Single(u => u.Identifiant == "Z27");
            // The password is accepted whatever the case of the entry.
            Assert.True(user.GetAuthentification("SECRET"));
            Assert.False(user.GetAuthentification("autre"));
        }
        finally
        {
            // The file goes last, after the deed that refers to it through Dosnum.
            utilisateur.Delete(); bien.Delete(); acte.Delete(); client.Delete(); dossier.Delete();
        }
    }

    [Fact]
    public void ClientSearch_CountsEveryMatchButReturnsAtMostRenvoiMax_AndNeedsAName()
    {
        IPlugin plugin = Plugin();
        var clients = new[] { "Cecile", "Alain", "Berthe" }.Select(p => new ZalsaRen.WinNotaires.Business.Client { Nom = "ZCUT027", Prenom = p, Type = TypeClientWinnot.PersonnePhysique }).ToList();
        try
        {
            Assert.True(clients.All(c => c.Save()));
            var result = plugin.GetClient("ZCUT027", null, EnumPersonnes.PersonnePhysique, 2);
            // MaxReturnValues counts all three matches, though only the two the limit allows are
            // returned.
            Assert.Equal(3, result.MaxReturnValues);
            Assert.Equal(2, result.ReturnValue.Count);
            // Without a name nothing is returned, even when a first name is given.
            Assert.Empty(plugin.GetClient(null, null, EnumPersonnes.PersonnePhysique, 0).ReturnValue);
            Assert.Empty(plugin.GetClient(null, "Alain", EnumPersonnes.PersonneMorale, 0).ReturnValue);
        }
        finally
        {
            clients.ForEach(c => c.Delete());
        }
    }

    [Fact]
    public void FileSearchOnTitleOrReference_KeepsTheFilesMatchingBoth_OrTheOnlyCriterionGiven()
    {
        IPlugin plugin = Plugin();
        var a = NouveauDossier("ZINT027 A", "Z127-1");
        var b = NouveauDossier("ZINT027 B", "Z127-2");
        try
        {
            // With both criteria given, a file must match the title and the reference.
            Assert.Equal(new[] { "ZINT027 A" }, plugin.GetDossierByIntituleOrReference("ZINT027", "Z127-1", 0).ReturnValue.Select(d => d.Intitule));
            // A limit of 0 returns both files, so 0 sets no cap.
            Assert.Equal(2, plugin.GetDossierByIntituleOrReference("ZINT027", null, 0).ReturnValue.Count);
            Assert.Single(plugin.GetDossierByIntituleOrReference("ZINT027", null, 1).ReturnValue);
            // The title matches but the reference does not, and the result is empty: the criteria
            // are not alternatives.
            Assert.Empty(plugin.GetDossierByIntituleOrReference("ZINT027", "Z999", 0).ReturnValue);
        }
        finally
        {
            a.Delete(); b.Delete();
        }
    }

    [Fact]
    public void UserPassword_IsCutToTheColumnLength_AndAUserWithoutOneIsAccepted()
    {
        IPlugin plugin = Plugin();
        var avec = new ZalsaRen.WinNotaires.Business.Utilisateur { Initiales = "Z28", Nom = "ZLONG", MotDePasse = "abcdefghij" };
        var sans = new ZalsaRen.WinNotaires.Business.Utilisateur { Initiales = "Z29", Nom = "ZSANS" };
        try
        {
            Assert.True(avec.Save() && sans.Save());
            var users = plugin.GetUtilisateurs().ReturnValue;
            // The entry is cut to the stored length before comparison. The thirteen-letter entry
            // matches whatever its case, while the first nine letters alone do not.
            Assert.True(users.Single(u => u.Identifiant == "Z28").GetAuthentification("ABCDEFGHIJKLM"));
            Assert.False(users.Single(u => u.Identifiant == "Z28").GetAuthentification("abcdefghi"));
            // A user saved without a password accepts any entry.
            Assert.True(users.Single(u => u.Identifiant == "Z29").GetAuthentification("nimporte"));
        }
        finally
        {
            avec.Delete(); sans.Delete();
        }
    }

    [Fact]
    public void Filing_AFailureComesBackInTheResultAndIsWrittenToTheXmlTraceLog_AMissingFileIsSkipped()
    {
        IPlugin plugin = Plugin();
        var dossier = NouveauDossier("VENTE ZGED027", "Z227-1");
        try
        {
            IDossier iDossier = plugin.GetDossierByIdentifiant(dossier.Num.ToString()).ReturnValue.Single();
            // A file that does not exist is skipped without an exception.
            Assert.Null(plugin.AjouterFichierDossier(iDossier, "Absent", 1, Path.Combine(Path.GetTempPath(), "absent027.pdf"), "Complements_dossier").Exception);

            string fichier = Path.Combine(Path.GetTempPath(), "compromis027.pdf");
            File.WriteAllText(fichier, "%PDF-1.4");
            // The GED Online store (SQL Server) is not reachable here.
            Assert.NotNull(plugin.AjouterFichierDossier(iDossier, "Compromis", 1, fichier, "Complements_dossier").Exception);

            // The log is read from the working directory. The entry just written is the first
            // Trace element.
            XElement trace = XDocument.Load("Ralbenex.ConnecteurMetier.Trace.Xml").Root.Elements("Trace").First();
            Assert.Equal("Exception", (string)trace.Attribute("Type"));
            Assert.Equal("Erreur lors d'ajout des fichiers dans un dossier la GED", (string)trace.Attribute("Message"));
            Assert.NotNull(trace.Element("Exception"));
        }
        finally
        {
            dossier.Delete();
        }
    }

    [Fact]
    public void TraceLog_WritesDataOnlyInDebug_AndNestsInnerExceptions()
    {
        // With the last argument false, the data is not written, as outside debug.
        Trace.TraceData(TraceType.Warning, "sans debug Z027", false);
        Trace.TraceException(new InvalidOperationException("externe", new ArgumentException("interne Z027")), null);
        var root = XDocument.Load("Ralbenex.ConnecteurMetier.Trace.Xml").Root;
        Assert.DoesNotContain(root.Elements("Trace"), t => (string)t.Attribute("Message") == "sans debug Z027");
        XElement trace = root.Elements("Trace").First();
        Assert.Equal("externe", (string)trace.Attribute("Message"));
        // The inner exception is an Exception element inside the outer one's.
        Assert.Equal("interne Z027", (string)trace.Element("Exception").Element("Exception").Element("Message"));
    }

    [Fact]
    public void Documents_TheTextOfAFilesDeedIsListedAndDownloaded()
    {
        IPlugin plugin = Plugin();
        var dossier = NouveauDossier("VENTE ZDOC027", "Z327-1");
        var acte = new ZalsaRen.WinNotaires.Business.Acte { Dosnum = dossier.Num, Nom1 = "Vente ZDOC027", Desc = "Projet" };
        try
        {
            Assert.True(acte.Save());
            string projet = Path.Combine(Path.GetTempPath(), "projet027-tests.doc");
            File.WriteAllText(projet, "Projet d'acte ZDOC027");
            Assert.True(acte.SaveDocument(projet));

            var documents = plugin.GetDocumentsOfFolder(dossier.Num.ToString());
            Assert.Null(documents.Exception);
            IGenericDocument document = documents.ReturnValue.Single();
            Assert.Equal(TypeDocument.Acte, document.TypeDocument);
            // The download gives one item whose stream holds the saved text.
            using (var reader = new StreamReader(plugin.DownloadDocument(document).ReturnValue.Single().GetStream()))
                Assert.Equal("Projet d'acte ZDOC027", reader.ReadToEnd());
        }
        finally
        {
            acte.Delete(); dossier.Delete();
        }
    }

    [Fact]
    public void Documents_ANonNumericFileOrNoDocumentGiveAnEmptyResult()
    {
        IPlugin plugin = Plugin();
        // A non-numeric file number gives an empty list, not an exception.
        var documents = plugin.GetDocumentsOfFolder("ABC");
        Assert.Null(documents.Exception);
        Assert.Empty(documents.ReturnValue);
        Assert.Empty(plugin.DownloadDocument(null).ReturnValue);
    }
}
