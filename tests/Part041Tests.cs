/*
 * Tests the pre-contract model against a MariaDB test database: ruleset validation, reading
 * decimal text regardless of culture, the construction period, XML serialization, filling from a
 * saved deed, and processing returned messages. Part041Database is a class fixture. It writes a
 * Winnot.ini with the connection string and folders, sets the registry WinnotClient value, clears
 * WinnotDB's cached connection by reflection, and replays the embedded schema script; Dispose
 * restores the ini and the registry. The tests sit in the "WinnotDatabase" xUnit collection, so
 * they run one at a time with the other classes that use the same database and connection.
 * Database tests delete their own rows first, so reruns start clean.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.AvantContrat.Business;
using Ralbenex.WinNotaires.Data;
using Xunit;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using ZalsaRen.WinNotaires.Common.Teleactes;

/// <summary>
/// The office database of part 043 on MariaDB (ralbenex_test, as part 043's tests: one connection a process).
/// </summary>
public class Part041Database : IDisposable
{
    /// <summary>
    /// Written into the test ini under the BaseMySql key.
    /// </summary>
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
    private readonly string _ini = ParametresIni.WinIni;
    /// <summary>
    /// Read before the constructor overwrites it. Null means no value existed, and Dispose then
    /// deletes the value rather than restoring it.
    /// </summary>
    private readonly object _client = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");

    public Part041Database()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot041-tests");
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        // Here the data folder is the test folder itself, and the temp folder is its "temp" child.
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + Odbc + "\r\nrepertoiredossiers=" + dir +
            "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
        // WinnotClient points at the test folder while the fixture lives.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        string sql;
        // The schema script is read from the data assembly's embedded resource. Lines starting
        // with "--" are dropped before the split on ';', so text in comments cannot cut a
        // statement in two.
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // Only what is missing is created: part 043's tests share the database and the connection.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
        // A trivial query on TAC, the table the pre-contract tests write to, confirms both that
        // the server answers and that the schema is in place.
        Assert.True(WinnotDB.Connection.ExecuteSQL("SELECT 1 FROM TAC"), "MariaDB not reachable");
    }

    // The ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        // Restores the path saved when the fixture was built.
        ParametresIni.WinIni = _ini;
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }
}

[Collection("WinnotDatabase")]
public class Part041Tests : IClassFixture<Part041Database>
{
    /// <summary>
    /// The fixture is injected only so that xUnit builds it once for the class; the instance itself
    /// is not used.
    /// </summary>
    public Part041Tests(Part041Database db) { }

    /// <summary>
    /// Builds a house pre-contract with the office code, price, full ownership, one buyer, house
    /// type and build year, which later tests change one field at a time.
    /// </summary>
    private static AvantContratBusiness Maison()
    {
        var ac = new AvantContratBusiness { DateSignature = new DateTime(2026, 11, 20), Origine = EnumOrigineAvantContrat.A };
        ac.Identifiant.Crpcen = "45001";
        ac.Finance.Prix = 250000;
        ac.Nature.Propriete.TypePropriete4_1 = EnumTypePropriete4_1._100PctPleinePropriete;
        ac.Acquereurs.Add(new Acquereur { Qualite = EnumQualite.PA });
        ac.Designation.TypeBien = EnumTypeLogement.MA;
        ac.Designation.Maison.Construction.Annee = "1975";
        return ac;
    }

    private static string[] Cles(AvantContratBusiness ac, string ruleset)
    {
        // Builds a validator from the attributes on AvantContratBusiness for the named ruleset,
        // and returns each failing key once.
        return ValidationFactory.CreateValidatorFromAttributes(typeof(AvantContratBusiness), ruleset).Validate(ac).Select(r => r.Key).Distinct().ToArray();
    }

    [Fact]
    public void AvantContratValideParRuleset()
    {
        // An empty contract must fail at least on Crpcen and TypeBien under the 2010 ruleset.
        var vide = new AvantContratBusiness();
        Assert.Contains("Crpcen", Cles(vide, RulesetNames._2010));
        Assert.Contains("TypeBien", Cles(vide, RulesetNames._2010));

        AvantContratBusiness ac = Maison();
        string[] cles = Cles(ac, RulesetNames._2010);
        Assert.DoesNotContain("Crpcen", cles);
        Assert.DoesNotContain("TypeBien", cles);
        // Agency origin without a commission is a warning only.
        Assert.Contains("Origine", Cles(ac, RulesetNames._2010Warning));
        // The agency-origin rule belongs to the warning ruleset only, so the plain 2010 results
        // computed above do not carry it.
        Assert.DoesNotContain("Origine", cles);
        // Declaring an agency commission amount clears the warning.
        ac.Finance.CommissionAgence.PresenceMontantAnnexe = true;
        Assert.DoesNotContain("Origine", Cles(ac, RulesetNames._2010Warning));
    }

    [Fact]
    public void MaisonSansLotsNiPartieMaison_EstValidee()
    {
        AvantContratBusiness ac = Maison();
        // Removing the whole house detail leaves the rules with a null branch to get through.
        ac.Designation.Maison = null;
        // A NullReferenceException in the rules is reported under the method's name.
        Assert.DoesNotContain("Validate2010", Cles(ac, RulesetNames._2010));
    }

    [Fact]
    public void EtageTextWithAPoint_IsReadOnAFrenchSystem()
    {
        // French culture uses a comma as the decimal separator. The culture is restored in finally
        // so later tests on the same thread are unaffected.
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        try
        {
            // Text with a point must still give 2.5, not fail or lose the separator, and it must
            // be written back exactly as it was given.
            var appartement = new Ralbenex.WinNotaires.AvantContrat.Business.Appartement { EtageForUIAndSerializationOnly = "2.5" };
            Assert.Equal(2.5m, appartement.Etage);
            Assert.Equal("2.5", appartement.EtageForUIAndSerializationOnly);
        }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
    }

    [Fact]
    public void PrixTextWithAPoint_IsReadOnAFrenchSystem()
    {
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        try
        {
            // "1234.50" must give 1234.50 under the French culture and be written back unchanged.
            var finance = new Finance { PrixForSerializationOnly = "1234.50" };
            Assert.Equal(1234.50m, finance.Prix);
            Assert.Equal("1234.50", finance.PrixForSerializationOnly);
        }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
    }

    [Fact]
    public void AnneeDeConstructionDonneEpoqueEtMoinsDe5Ans()
    {
        // The year 1975 from Maison falls in the 1970–1980 period, and it is more than five years
        // ago.
        Construction c = Maison().Designation.Maison.Construction;
        Assert.Equal(EnumEpoqueConstruction._1970_1980, c.Epoque);
        Assert.Equal(EnumOni.Non, c.MoinsDe5Ans);
        // Last year counts as less than five years old; deriving it from the current year keeps
        // the test true whenever it runs.
        c.Annee = (DateTime.Now.Year - 1).ToString();
        Assert.Equal(EnumOni.Oui, c.MoinsDe5Ans);
    }

    [Fact]
    public void AvantContratSerialiseEnXml()
    {
        // The output is read back as XML; its elements are in the namespace below, so every lookup
        // adds ns.
        var xml = System.Xml.Linq.XDocument.Parse(SerialisationAvantContrat.SerializeToString(new AvantContratController { AvantContratBusiness = Maison() }));
        System.Xml.Linq.XNamespace ns = "http://perval-bien.org/acte";
        Assert.Equal("45001", xml.Descendants(ns + "crpcen").Single().Value);
        Assert.Equal("A", xml.Descendants(ns + "origine").Single().Value);
        Assert.Equal("PA", xml.Descendants(ns + "acquereur").Single().Value);
        // Full ownership is written as a propriete element whose type child is "P".
        Assert.Equal("P", xml.Descendants(ns + "propriete").Single().Element(ns + "type").Value);

        AvantContratBusiness sansOrigine = Maison();
        // The blank origin value yields no origine element at all, rather than an empty one.
        sansOrigine.Origine = EnumOrigineAvantContrat._;
        Assert.Empty(System.Xml.Linq.XDocument.Parse(SerialisationAvantContrat.SerializeToString(new AvantContratController { AvantContratBusiness = sansOrigine })).Descendants(ns + "origine"));
    }

    [Fact]
    public void AvantContratRempliDepuisLActeEnregistreEtRelu()
    {
        // Rows 41 and 42 are removed first, so reruns start empty and Load(42) can return null.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM TAC WHERE DOC_NUM IN (41, 42)");
        Acte acte = new Acte { Dosnum = 7, Nom1 = "Compromis" };
        Assert.True(acte.Save());
        // A single designation with a sale price of 250000 and a Prxm of 4000. The import is
        // expected to take the price, and to turn Prxm into a declared furniture amount of 4000.
        Assert.True(new DesignationActe { ActNum = acte.Num, Code = "MAISON", PrixVente = 250000, Prxm = 4000 }.Save());
        var controller = new AvantContratController { NumeroDocument = 41, NumeroDossier = 7, NumeroActe = acte.Num };
        ImportFromWinNot.DonneesVenteFromActe(controller, acte);
        Assert.Equal(250000, controller.AvantContratBusiness.Finance.Prix);
        Assert.True(controller.AvantContratBusiness.Finance.MontantMeubles.PresenceMontantAnnexe);
        // Saving stores the pre-contract as document 41, which Load then reads back with its deed
        // number and furniture amount.
        Assert.True(controller.Save());

        AvantContratController relu = AvantContratController.Load(41);
        Assert.Equal(acte.Num, relu.NumeroActe);
        Assert.Equal(4000, relu.AvantContratBusiness.Finance.MontantMeubles.Montant);
        Assert.Null(AvantContratController.Load(42));

        // Two designations leave no single price: nothing is taken.
        Assert.True(new DesignationActe { ActNum = acte.Num, Code = "GARAGE", PrixVente = 10000 }.Save());
        // A fresh controller, so a price of 0 shows that the second import set nothing, rather
        // than keeping a value from the first.
        var autre = new AvantContratController();
        ImportFromWinNot.DonneesVenteFromActe(autre, acte);
        Assert.Equal(0, autre.AvantContratBusiness.Finance.Prix);
    }

    private static string Reception()
    {
        // The folder is emptied each time so that files from an earlier run are not processed
        // again.
        string reception = Path.Combine(Path.GetTempPath(), "winnot041-tests", "reception");
        Directory.CreateDirectory(reception);
        foreach (string fichier in Directory.GetFiles(reception)) File.Delete(fichier);
        Dossier(reception);
        return reception;
    }

    /// <summary>The office's reception folder (PARAM has no key: its row is written anew).</summary>
    private static void Dossier(string reception)
    {
        // The row is deleted and the cache cleared before Current is read, so it starts from
        // defaults. The cache is cleared again after the save so that later reads load the saved
        // folder.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
        ParametresEtude.ResetCache();
        ParametresEtude office = ParametresEtude.Current;
        office.RepertoireReceptionTAV2005 = reception;
        Assert.True(office.Save());
        ParametresEtude.ResetCache();
    }

    private static AvantContratController Envoye(decimal numeroDocument)
    {
        WinnotDB.Connection.ExecuteSQL("DELETE FROM TAC WHERE DOC_NUM = " + numeroDocument);
        // Each pre-contract is saved as sent and in process, the state the returned messages move
        // it out of. File 7 and deed 3 decide where its history copy goes.
        var ac = new AvantContratController { NumeroDocument = numeroDocument, NumeroDossier = 7, NumeroActe = 3, Etat = AvantContratEtat.EnvoyeEnCoursDeTraitement };
        Assert.True(ac.Save());
        return ac;
    }

    [Fact]
    public void MessagesRetourTraitesMettentAJourLesAvantContrats()
    {
        string reception = Reception();
        AvantContratController integre = Envoye(4101);
        Envoye(4102);
        Envoye(4103);
        const string ns = "xmlns='http://perval-bien.org/acte'";
        // The outgoing message identifier AVC_4101_ADM ties this acknowledgement to document 4101,
        // as Load(4101) checks below; the integration date is read from the message.
        File.WriteAllText(Path.Combine(reception, "ar.xml"), "<retour " + ns + "><accuse_reception_integration><identifiant_message_aller>AVC_4101_ADM</identifiant_message_aller>" +
            "<date_integration>2026-12-01</date_integration></accuse_reception_integration></retour>");
        // A negative notice arrives wrapped in the Planète envelope, its content in base64.
        string atn = "<retour " + ns + "><avis_traitement_negatif><identifiant_message_aller>AVC_4102_ADM</identifiant_message_aller>" +
            "<erreur><champ>prix</champ><commentaire>Prix absent</commentaire></erreur></avis_traitement_negatif></retour>";
        // The negative notice is base64-encoded from UTF-8 bytes and placed in the content element
        // of the envelope.
        File.WriteAllText(Path.Combine(reception, "atn.xml"), "<Envelope><Body><message xmlns='http://planete.notaires.fr'><content>" +
            Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(atn)) + "</content></message></Body></Envelope>");
        // A request for more information carries its field and question; the question is expected
        // to end up in Erreurs.
        File.WriteAllText(Path.Combine(reception, "drc.xml"), "<retour " + ns + "><demande_renseignements_complementaires><identifiant_message_aller>AVC_4103_ADM</identifiant_message_aller>" +
            "<demande_renseignements><champ>surface</champ><commentaire>Surface ?</commentaire></demande_renseignements></demande_renseignements_complementaires></retour>");
        // Unknown flows and unknown documents are passed over.
        File.WriteAllText(Path.Combine(reception, "autre.xml"), "<retour " + ns + "><autre/></retour>");
        File.WriteAllText(Path.Combine(reception, "inconnu.xml"), "<retour " + ns + "><accuse_reception_integration><identifiant_message_aller>AVC_9999_ADM</identifiant_message_aller>" +
            "<date_integration>2026-12-01</date_integration></accuse_reception_integration></retour>");

        // One call processes every file in the reception folder, and it is expected to return true
        // even though two of the files match nothing.
        Assert.True(TraitementRetourAvantContrat.TraitementRetour());

        AvantContratController relu = AvantContratController.Load(4101);
        Assert.Equal(AvantContratEtat.Integre, relu.Etat);
        Assert.Equal(new DateTime(2026, 12, 1), relu.DateIntegration);
        relu = AvantContratController.Load(4102);
        Assert.Equal(AvantContratEtat.Negatif, relu.Etat);
        Assert.Contains("prix", relu.Erreurs);
        Assert.Contains("Prix absent", relu.Erreurs);
        relu = AvantContratController.Load(4103);
        Assert.Equal(AvantContratEtat.DemandeDeRenseignementsComplementaire, relu.Etat);
        Assert.Contains("Surface ?", relu.Erreurs);
        // The received file is kept in the e-filing history of the deed.
        Assert.True(File.Exists(Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, "7", "3", TypeFlux.AvantContratAcceptationAR + "_" + integre.Numero + ".xml")));
    }

    [Fact]
    public void ExportSansTypeDeBienNeChangeRienPuisMaisonExportee()
    {
        // The Perval detail starts with two levels, so the first export can show it left them
        // alone.
        var bien = new Bien(TypeBien.Standard);
        bien.DetailsPerval = new ZalsaRen.WinNotaires.Business.Perval.SelecteurDetailBien { TypeBien = ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.MaisonIndividuelle,
            Maison = new ZalsaRen.WinNotaires.Business.Perval.Maison { NombreNiveau = 2 } };
        var acc = new AvantContratController { AvantContratBusiness = new AvantContratBusiness() };
        // A contract with no property type exports nothing, and the levels stay at 2.
        ExportToWinNot.ToPervalObject(acc, bien);
        Assert.Equal(2, bien.DetailsPerval.Maison.NombreNiveau);
        acc.AvantContratBusiness = Maison();
        acc.AvantContratBusiness.Designation.Maison.NombreNiveau = 3;
        // Once the house type is set, the house's 3 levels replace the earlier value.
        ExportToWinNot.ToPervalObject(acc, bien);
        Assert.Equal(3, bien.DetailsPerval.Maison.NombreNiveau);
    }

    [Fact]
    public void SansDossierDeReceptionRienNEstTraite()
    {
        // The office's reception folder is set to a path that is never created, so processing is
        // expected to return false.
        Dossier(Path.Combine(Path.GetTempPath(), "winnot041-tests", "absent"));
        Assert.False(TraitementRetourAvantContrat.TraitementRetour());
    }
}
