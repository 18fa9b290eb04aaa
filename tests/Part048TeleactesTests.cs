/*
 * Covers the Télé@ctes history store for sent and received flux files. Against a MariaDB office
 * database built by Part048Database, it also covers saving, reading back and writing as flux for
 * requisitions and copy requests. Each history test points ParametresIni.WinIni at its own
 * temporary folder, so the files it checks cannot clash with another test's. Part048Database
 * builds the schema from the data assembly's embedded script, once for each test class that uses
 * it, and restores the ini path and registry value it changed. Its Executer runs parameterised SQL
 * for other classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.DdeCopie;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.DdeCopie;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Xunit;

// Part 048's Télé@ctes history: the flux files stored per file/deed, wrapped in the Planète SOAP envelope.
public class Part048TeleactesTests
{
    /// <summary>
    /// Writes a Winnot.ini whose repertoiredossiers is the new folder and makes it the current ini.
    /// The history paths the tests read from ParametresIni then follow this folder.
    /// </summary>
    private static string NewDataFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "p048t_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string ini = Path.Combine(dir, "Winnot.ini");
        File.WriteAllText(ini, "[QUAVODEX]\r\nrepertoiredossiers=" + dir + "\r\n");
        ParametresIni.WinIni = ini;
        return dir;
    }

    [Fact]
    public void ReceivedFluxIsWrappedInItsEnvelopeStoredUnderTheDeedAndTheRawCopyKept()
    {
        string dir = NewDataFolder();
        string flux = Path.Combine(dir, "recu.xml");
        File.WriteAllText(flux, "<avis><etat>OK</etat></avis>");
        string relative = "old";

        // A received AOP flux for file 12, deed 34, number 7 is stored as 12/34/AOP_7.xml under
        // the history root. The relative path comes in as "old" and must be replaced by the stored
        // path minus that root.
        Assert.True(Historique.SauvegardeFlux(flux, 12, 34, "", 7, TypeFlux.AOP, ref relative));

        string stored = Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, "12", "34", "AOP_7.xml");
        Assert.True(File.Exists(stored));
        Assert.False(File.Exists(flux)); // a received flux leaves the reception folder
        Assert.Equal(stored.Replace(ParametresIni.RepertoireHistoriqueTeleactes, ""), relative);
        // The stored file is a SOAP envelope, and its Body/getResp/part/content holds the received
        // flux as UTF-8 base64. The raw flux is kept beside it as AOP_7_nosoap.xml.
        XNamespace planete = "http://planete.notaires.fr";
        string content = XDocument.Load(stored).Root.Element(XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"))
            .Element(planete + "getResp").Element(planete + "part").Element(planete + "content").Value;
        Assert.Equal("<avis><etat>OK</etat></avis>", Encoding.UTF8.GetString(Convert.FromBase64String(content)));
        Assert.Equal("OK", XDocument.Load(Path.Combine(Path.GetDirectoryName(stored), "AOP_7_nosoap.xml")).Root.Value);
    }

    [Fact]
    public void SentFluxStaysWhereItIsAndIsNamedAfterTheDocumentWhenNoMessageOrDgiNumber()
    {
        string dir = NewDataFolder();
        string flux = Path.Combine(dir, "envoi.xml");
        File.WriteAllText(flux, "<flux/>");
        string relative = null;

        DateTime avant = DateTime.Today;
        // Here file, deed and number are zero and the message is null. The sent flux is then filed
        // under a folder named by the unpadded month number, an underscore and the year, and is
        // named Envoi_ plus the trailing 55.
        Assert.True(Historique.SauvegardeFlux(flux, 0, 0, null, 0, TypeFlux.Envoi, ref relative, 55));
        DateTime apres = DateTime.Today;

        // Filed under the month of the day it ran, which may be either side of a month's end.
        Assert.Contains(new[] { avant, apres }, d => File.Exists(Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, d.Month + "_" + d.Year, "Envoi_55.xml")));
        // The sent flux is not moved: its source file is still there afterwards.
        Assert.True(File.Exists(flux));
    }

    [Fact]
    public void MissingFluxIsAnError()
    {
        NewDataFolder();
        string relative = null;
        // A path to a flux that does not exist throws FileNotFoundException instead of returning
        // false.
        Assert.Throws<FileNotFoundException>(() => Historique.SauvegardeFlux("/nonexistent/flux.xml", 1, 1, "9", 0, TypeFlux.AOP, ref relative));
    }
}

/// <summary>The office database of part 043 on MariaDB (missing tables created, as part 041's tests do).</summary>
public class Part048Database : IDisposable
{
    /// <summary>
    /// The ODBC connection to the local MariaDB test database; the ini written below stores it as
    /// BaseMySql.
    /// </summary>
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
    private readonly string _ini = ParametresIni.WinIni;
    /// <summary>
    /// The registry's WinnotClient value, read when the fixture is built. When it was missing,
    /// Dispose deletes the value again instead of restoring it.
    /// </summary>
    private readonly object _client = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");

    public Part048Database()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot048-tests");
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        // The ini holds the connection, a data folder, a temp folder beneath it and ADM as the
        // last connected user. The civil-status tests read that user back as their notary.
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + Odbc + "\r\nrepertoiredossiers=" + dir +
            "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
        using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        string sql;
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // Each CREATE becomes its IF NOT EXISTS or OR REPLACE form, so building the schema over an
        // existing database leaves its tables and rows in place.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
        // SELECT 1 FROM DDECOPIE succeeds only when the server answers and the schema exists.
        // Otherwise the fixture fails with "MariaDB not reachable".
        Assert.True(WinnotDB.Connection.ExecuteSQL("SELECT 1 FROM DDECOPIE"), "MariaDB not reachable");
    }

    // The ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        ParametresIni.WinIni = _ini;
        using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }

    /// <summary>Runs a statement of a test on the office database, its values bound in order to its ? marks; the rows it changed.</summary>
    public static int Executer(string sql, params object[] valeurs)
    {
        // Executer opens and disposes its own connection from GetDBConnection.
        using (System.Data.IDbConnection connexion = WinnotDB.Connection.GetDBConnection())
        {
            connexion.Open();
            using (System.Data.IDbCommand commande = connexion.CreateCommand())
            {
                commande.CommandText = sql;
                // The parameters have no names and bind to the ? marks by position, so valeurs
                // must follow the order of the marks.
                foreach (object valeur in valeurs)
                {
                    System.Data.IDbDataParameter parametre = commande.CreateParameter();
                    parametre.Value = valeur;
                    commande.Parameters.Add(parametre);
                }
                return commande.ExecuteNonQuery();
            }
        }
    }
}

// Part 048's requisitions and copy requests: saved to the office database and the file's archive, read back, written as flux.
[Collection("WinnotDatabase")]
public class Part048RequisitionTests : IClassFixture<Part048Database>
{
    public Part048RequisitionTests(Part048Database db) { }

    /// <summary>
    /// Builds a requisition for file 48, deed 0, from requester OFFICE with CRPCEN 75001. It has a
    /// total cost of 12 and one natural person, MARTIN; the caller picks the SAGES code.
    /// </summary>
    private static RequisitionHF Requisition(string codeSages)
    {
        var requisition = new RequisitionHF(48, 0) { CodeSages = codeSages, Titre = "REQUIS MARTIN" };
        requisition.Demandeur.Nom = "OFFICE";
        requisition.Demandeur.Crpcen = "75001";
        requisition.Cout.Total = 12;
        var personne = new PersonnePhysiqueType();
        personne.Etat_civil.Nom = "MARTIN";
        requisition.PersonneCollection.Add(new PersonneType { Personne_physique = personne });
        return requisition;
    }

    [Fact]
    public void RequisitionIsSavedReadBackAndWrittenAsItsFlux()
    {
        var requisition = Requisition("7504P01");
        // Save gives the requisition its number, and a new controller then reads the requisition
        // back by that number.
        Assert.True(new RequisitionControleur(requisition).Save());
        Assert.True(requisition.Numero > 0);

        RequisitionHF relue = new RequisitionControleur(requisition.Numero).Requisition;
        Assert.Equal("REQUIS MARTIN", relue.Titre);
        Assert.Equal(EtatRequis.EnCoursDePreparation, relue.Etat);
        Assert.Equal("MARTIN", relue.PersonneCollection.Single().Personne_physique.Etat_civil.Nom);

        var xml = new StringBuilder();
        using (var writer = System.Xml.XmlWriter.Create(xml))
            Serialisation2005.XmlWriteFluxRequisition2005(FluxRequisition.CreateFlux(new LabelType { Code_sages = "7504P01" }, relue), writer);
        XNamespace ns = "http://requisition.flux.teleactes.copernic.finances.gouv.fr";
        XElement req = XDocument.Parse(xml.ToString()).Root.Element(ns + "requisition");
        Assert.Equal("7504P01", req.Element(ns + "destinataire").Element(ns + "cd_sages").Value);
        // The cost is written with two decimals, so a total of 12 appears as 12.00.
        Assert.Equal("12.00", req.Element(ns + "cout").Attribute("total").Value);
        Assert.Equal("MARTIN", req.Element(ns + "personnes").Element(ns + "personne_physique").Element(ns + "nom").Value);
    }

    [Fact]
    public void RequisitionToAnOfficeCodeNotOfSevenCharactersFailsItsRules()
    {
        // Validation uses RequisitionHF's Ruleset2009 attributes. The four-character code "7504"
        // yields a failing result keyed CodeSages.
        var resultats = ValidationFactory.CreateValidatorFromAttributes(typeof(RequisitionHF), "Ruleset2009").Validate(Requisition("7504"));
        Assert.False(resultats.IsValid);
        Assert.Contains(resultats, r => r.Key == "CodeSages");
    }

    [Fact]
    public void CopyRequestIsSavedAsACopyActionAndReadBackWithItsDocumentReference()
    {
        var demande = new DemandeCopie();
        // The copy request is first filled from file 48, deed 0. Its SAGES code, title and 2008
        // reference are set afterwards.
        DdeCopieStorage.GetInfoFromWinNotForCreation(demande, 48, 0);
        demande.CodeSages = "7504P01";
        demande.Titre = "COPIE 2008 P 12";
        demande.Document.ReferenceDocument.ReferenceFormaliteType1 = new RefType1DateType { CodeSages = "7504P01", Annee = "2008", Numero_enliassement = "12" };
        Assert.True(new DdeCopieControleur(demande).Save());

        DemandeCopie relue = new DdeCopieControleur(demande.Numero).Demande;
        // Once read back, the request carries a copy action of type D, its reference year and the
        // same document number as the saved one.
        Assert.Equal(Enum_Action_CH.D, relue.Action_ch.Type_action);
        Assert.Equal("2008", relue.Document.ReferenceDocument.ReferenceFormaliteType1.Annee);
        Assert.Equal(demande.NumeroDocument, relue.NumeroDocument);
    }
}
