/*
 * Runs WinnotConnector against a real MariaDB office database, which Part065Database builds once
 * for the Part065 collection. The fixture writes a Winnot.ini pointing at the database and at temp
 * folders, and names its folder in the registry. It then recreates each table of the schema
 * shipped with WinNotaires and saves one user, one file and one client. Tests open sessions with
 * that user's initials and search and read the shared file and client. Some also add deeds and
 * letters of their own through the WinNotaires business classes, then read them back through the
 * connector.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.WinnotConnector;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Xunit;
using ZalsaRen.WinNotaires.Business;

/// <summary>
/// The office database of part 043 on MariaDB, set up as 043's tests do (schema shipped with 043,
/// Winnot.ini named in the registry), with an office user, a file and a client. The WinNotaires layer
/// keeps its connection in static state, so these tests run alone, after the parallel ones.
/// </summary>
public class Part065Database : IDisposable
{
    /// <summary>
    /// Used unless the RALBENEX_MARIADB_ODBC environment variable gives another connection string.
    /// </summary>
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
    /// <summary>
    /// Both values are read before the constructor changes them, so Dispose can put them back. A
    /// null registry value means none existed, so it is deleted on the way out.
    /// </summary>
    private readonly string _ini = ParametresIni.WinIni;
    private readonly object _client = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");
    public readonly Dossier Dossier;
    public readonly Client Client;

    public Part065Database()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot065-tests");
        Directory.CreateDirectory(Path.Combine(dir, "donnees"));
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        // The [QUAVODEX] section names the database plus the folders for files and temporary
        // copies, all under one folder in the temp path.
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"),
            "[QUAVODEX]\r\nBaseMySql=" + (Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? Odbc) +
            "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") + "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\n");
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        // Points ParametresIni at the ini just written, before the schema is run through
        // WinnotDB.Connection.
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);

        string sql;
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
        {
            // Each statement is taken to begin with a keyword, a kind and a name, as in "CREATE
            // TABLE dossier (". words[1] and words[2] then give "DROP TABLE IF EXISTS dossier", so
            // a rerun starts from empty tables. The '(' separator keeps a name written as
            // "dossier(" clean.
            string[] words = statement.Split(new[] { ' ', '\n', '\r', '(' }, StringSplitOptions.RemoveEmptyEntries);
            WinnotDB.Connection.ExecuteSQL("DROP " + words[1] + " IF EXISTS " + words[2]);
            WinnotDB.Connection.ExecuteSQL(statement);
        }
        // The tests sign in as "JD" with "secret" in lower case, against the "SECRET" stored here.
        Assert.True(new Utilisateur { Initiales = "JD", Nom = "DUPONT", MotDePasse = "SECRET" }.Save());
        Dossier = new Dossier { Nom = "VENTE LEBRUN / MOREAU" };
        // The tests read Dossier.Num and Client.Id after these saves, to search and read the same
        // records through the connector.
        Assert.True(Dossier.Save());
        Client = new Client { Nom = "LEBRUN", Prenom = "Alice", Qualite = "Madame" };
        Assert.True(Client.Save());
    }

    // The ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        ParametresIni.WinIni = _ini;
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }
}

/// <summary>
/// Turns off parallel runs for this collection and shares one Part065Database across all its tests,
/// built before the first one runs.
/// </summary>
[CollectionDefinition("Part065", DisableParallelization = true)]
public class Part065Collection : ICollectionFixture<Part065Database> { }

[Collection("Part065")]
public class Part065Tests
{
    private readonly Part065Database _db;

    public Part065Tests(Part065Database db)
    {
        _db = db;
    }

    private sealed class Insee : IInseeProvider
    {
        public string CommuneCodeInsee(string nom, string codePostal) => null;
        public string CommuneNomOfficiel(string nom, string codePostal) => nom;
        public string CodePostalFromCodeInsee(string codeInsee) => null;
        public IInseeCommune CommuneFromCode(string codeInsee) => null;
        public string PaysCodeInseeFromName(string nom) => null;
        public string PaysFromCodeInsee(string codeInsee) => null;
    }

    /// <summary>
    /// A fresh connector on each call, so each test must open its own session before reading.
    /// </summary>
    private static WinnotConnector Connector(string user, string password)
        => new WinnotConnector(new ApplicationConfiguration(), new LocalConfiguration { LraUrl = "localhost", LraUserName = user, LraPassword = password },
                               NullLoggerFactory.Instance, new Insee());

    [Fact]
    public async Task SessionOpensForAnOfficeUserWithHisPassword()
    {
        var connector = Connector("JD", "secret");
        Assert.True(await connector.OpenSession());
        Assert.True(connector.IsSessionOpen);
    }

    [Theory]
    [InlineData("JD", "wrong")]
    [InlineData("XX", "secret")]
    public async Task SessionIsRefusedForAWrongPasswordOrAnUnknownUser(string user, string password)
    {
        var connector = Connector(user, password);
        // A wrong password and unknown initials both leave the connector closed.
        Assert.False(await connector.OpenSession());
        Assert.False(connector.IsSessionOpen);
    }

    [Fact]
    public async Task FilesAndPersonsAreSearchedAndRead()
    {
        var connector = Connector("JD", "secret");
        Assert.True(await connector.OpenSession());
        var page = new RequetePaginee { NumeroPage = 1, TaillePage = 30 };

        var dossiers = await connector.ChercherDossiers("LEBRUN", page);
        // Ids are compared as the decimal text of Num and Id. Contains is used so other rows
        // matching "LEBRUN" don't fail the test.
        Assert.Contains(dossiers.Resultats, f => f.id == _db.Dossier.Num.ToString());
        var personnes = await connector.ChercherPersonnes("LEBRUN", page);
        Assert.Contains(personnes.Resultats, f => f.id == _db.Client.Id.ToString());

        var dossier = await connector.LireDossier(_db.Dossier.Num.ToString());
        Assert.Equal("VENTE LEBRUN / MOREAU", dossier.intitule);
    }

    // A file reads with its deeds and its documents; deeds and documents are numbered apart, so a
    // letter may carry its deed's number and is still listed.
    [Fact]
    public async Task LireDossier_ListsTheDeedsAndDocumentsOfTheFile()
    {
        var dossier = new Dossier { Nom = "SUCCESSION PETIT" };
        Assert.True(dossier.Save());
        var acte = new Acte { Dosnum = dossier.Num, Nom1 = "Notoriété PETIT", Desc = "Notoriété" };
        Assert.True(acte.Save());
        // The letter takes the deed's number as its own Num, and its Code is set to the
        // CourriersClient code before saving.
        var lettre = new DocaAct { Num = acte.Num, DosNum = dossier.Num, ActNum = acte.Num, Titre = "Lettre aux héritiers", DocumentExtension = "DOC" };
        lettre.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.CourriersClient);
        Assert.True(lettre.Save());
        var connector = Connector("JD", "secret");
        Assert.True(await connector.OpenSession());

        var lu = await connector.LireDossier(dossier.Num.ToString(), true, true, false);
        Assert.Equal("Notoriété PETIT", lu.documentActe.Single().intitule);
        // Ids carry an "Acte." or "DocaAct." prefix, so the deed and the letter with the same
        // number stay two entries, with the deed first.
        Assert.Equal(new[] { "Acte." + acte.Num, "DocaAct." + acte.Num }, lu.document.Select(d => d.id));
        Assert.Contains(lu.document, d => d.intitule.StartsWith("Lettre aux héritiers"));
    }

    [Fact]
    public async Task APersonIsReadAndAFilesArchivedDeedDownloaded()
    {
        var acte = new Acte { Dosnum = _db.Dossier.Num, Nom1 = "Vente LEBRUN", Desc = "Vente" };
        Assert.True(acte.Save());
        string projet = Path.Combine(ParametresIni.RepertoireTemporaire, "projet065.doc");
        File.WriteAllText(projet, "Acte de vente LEBRUN");
        // The draft is written in the temp folder named by the ini and saved as the deed's
        // document. "Acte." plus the deed number downloads that same text.
        Assert.True(acte.SaveDocument(projet));
        var connector = Connector("JD", "secret");
        Assert.True(await connector.OpenSession());

        var personne = Assert.IsType<PersonnePhysiqueType>(await connector.LirePersonne(_db.Client.Id.ToString()));
        Assert.Equal("LEBRUN", personne.etatCivil.nom);
        using (var flux = await connector.TelechargerDossierDocument(_db.Dossier.Num.ToString(), "Acte." + acte.Num))
        using (var lecteur = new StreamReader(flux))
            Assert.Equal("Acte de vente LEBRUN", lecteur.ReadToEnd());
    }
}
