/*
 * Tests of how a filing's pieces are numbered and listed, run against a MariaDB database.
 * Part037Database writes a temporary ini file and registry value, drops the static connection
 * WinnotDB keeps, and runs the embedded schema script so it can be repeated. Dispose puts the ini
 * path and the registry value back. The database test class sits in the WinnotDatabase collection,
 * so xUnit never runs it in parallel with other members of that collection.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.AAE.PiecesController;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using Ralbenex.WinNotaires.Data;
using Xunit;
using ZalsaRen.WinNotaires.Business;

public class Part037Tests
{
    [Fact]
    public void GetPiece_NumberWithoutFilingPartOrWithSuffix000_IsNoPiece()
    {
        // Three digits or fewer hold no filing number, and position 000 is never given: no lookup is made.
        Assert.Null(AaseDocsFactory.GetPiece(42));
        Assert.Null(AaseDocsFactory.GetPiece(999));
        // 42000 splits into filing 42 and position 000.
        Assert.Null(AaseDocsFactory.GetPiece(42000));
    }
}

/// <summary>
/// The office database of part 043 on MariaDB (ralbenex_test, one connection a process), its missing tables created.
/// </summary>
public class Part037Database : IDisposable
{
    /// <summary>
    /// Used when the environment variable read in the constructor is not set.
    /// </summary>
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
    /// <summary>
    /// The values in place before the fixture ran, kept so Dispose can restore them. A null client
    /// means the value did not exist, and it is deleted on restore.
    /// </summary>
    private readonly string _ini = ParametresIni.WinIni;
    private readonly object _client = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");

    public Part037Database()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot037-tests");
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        // The ini names the database connection, the folders for files and for temporary files,
        // and the last user. WinnotClient in the registry is then pointed at the same folder.
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + (Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? Odbc) +
            "\r\nrepertoiredossiers=" + dir + "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        string sql;
        // Comment lines are removed before splitting, so they are never sent as part of a
        // statement.
        using (StreamReader r = new StreamReader(typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql")))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // Statements are split on ";" and rewritten to CREATE ... IF NOT EXISTS or CREATE OR
        // REPLACE, so the fixture can run again on a database that already has them.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
        // Checks both the connection and that the AASE table exists; a false result fails with the
        // given message.
        Assert.True(WinnotDB.Connection.ExecuteSQL("SELECT 1 FROM AASE"), "MariaDB not reachable");
    }

    // The ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        ParametresIni.WinIni = _ini;
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }
}

[Collection("WinnotDatabase")]
public class Part037PiecesTests : IClassFixture<Part037Database>
{
    /// <summary>
    /// The fixture parameter only makes xUnit build the database before the tests run.
    /// </summary>
    public Part037PiecesTests(Part037Database db) { }

    // A file's filing lists its pieces in order: the annexes of its document selector, then the simple copy,
    // numbered after the filing; a piece is found again from its number.
    [Fact]
    public void GetFromDossier_ListsTheFilingsPiecesInOrder()
    {
        // Records left for file 3701 by earlier runs are deleted, so Single() sees only this run's
        // filing.
        foreach (AaseBase ancien in AaseBaseCollection.FromDosNum(3701))
            ancien.Delete();
        string annexe = Path.Combine(ParametresBDD.RepertoireTemporaire, "plan037.pdf");
        File.WriteAllText(annexe, "%PDF-1.4 plan");
        var aase = new AaseBase { NumeroDossier = 3701, NumeroActe = 5, NumeroDocument = 3701, Titre = "Vente PETIT / ROUX" };
        Assert.True(aase.Save());
        // The saved document for 3701 holds one annex selector whose file is the plan PDF, with
        // its title and description.
        File.WriteAllText(Path.Combine(ParametresBDD.RepertoireTemporaire, WinnotDocumentHelper.GetDocumentName("D", 3701)),
            "<Aase><AnnexesMicenContainer><SelecteurId>S1</SelecteurId><SelecteurMicenFile><FilePath>" + annexe +
            "</FilePath><Titre>Plan</Titre><Descriptif>Plan cadastral</Descriptif></SelecteurMicenFile></AnnexesMicenContainer></Aase>");
        WinnotDocumentHelper.SaveDocumentWinnot("D", 3701, 3701, 5, "");
        // The minute PDF goes in the documents folder named from the office code, the file number
        // and the act number; GetMinutePdfPath gives its path there.
        string documents = Path.Combine(ParametresIni.RepertoireDesDonnees, "EditeurAASE", "Documents", Parametres.CrpcenEtudePourTeleacte + " 3701 5");
        Directory.CreateDirectory(documents);
        string minute = AaseDocsFactory.GetMinutePdfPath(documents, true);
        File.WriteAllText(minute, "%PDF-1.4 minute");

        AaseDoc depot = AaseDocsFactory.GetFromDossier(3701).Single();
        Assert.Equal("Vente PETIT / ROUX", depot.Titre);
        Assert.Equal(new[] { "AnnexeMicen", "CopieSimpleAvecAnnexes" }, depot.MicenPieces.Select(p => p.NatureMicenPiece.ToString()));
        // Pieces are numbered as filing × 1000 plus their position from 1: filing 12 gives 12001
        // for the annex and 12002 for the copy.
        Assert.Equal(new[] { depot.Numero * 1000 + 1, depot.Numero * 1000 + 2 }, depot.MicenPieces.Select(p => p.Numero));
        Assert.Equal(new[] { annexe, minute }, depot.MicenPieces.Select(p => p.DocumentPath));
        Assert.Equal("Plan cadastral", depot.MicenPieces.First().DescriptionDocument);
        // GetPiece splits the number back into filing and position and finds the same minute path.
        Assert.Equal(minute, AaseDocsFactory.GetPiece(depot.Numero * 1000 + 2).DocumentPath);
    }
}
