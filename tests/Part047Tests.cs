/*
 * Tests Perval data built from office data: plots and addresses imported from a saved property,
 * validation of the Perval address, anonymization of Word XML, the PDF size limit, the recipient
 * chosen by postcode, and the ownership type read from a rights split. Part047Database prepares
 * the ini, the registry value, the cached connection and the schema in the same way as the
 * pre-contract fixture. It also inserts a country row and a commune row that the address import
 * reads. The test class's constructor clears the commune cache, so each test sees those rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.PervalBien.Common;
using Ralbenex.WinNotaires.PervalBien.Common.Interfaces;
using Xunit;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;

/// <summary>
/// The office database of part 043 on MariaDB (ralbenex_test, as part 043's tests: one connection a process).
/// </summary>
public class Part047Database : IDisposable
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

    public Part047Database()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot047-tests");
        Directory.CreateDirectory(Path.Combine(dir, "donnees"));
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + Odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
            "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        string sql;
        // Lines starting with "--" are dropped before the split on ';', so text in comments cannot
        // cut a statement in two.
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // Only what is missing is created: part 043's tests share the database and the connection.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
        // The country row supplies 99100, the country code the imported plots carry; its assert
        // doubles as the reachability check.
        Assert.True(WinnotDB.Connection.ExecuteSQL("INSERT INTO PAYS (PAYS_CODE, PAYS_LIB, PAYS_CE) VALUES ('99100', 'FRANCE', 1)"), "MariaDB not reachable");
        // The commune row links postcode 45000 and its city to department 45 and commune 234,
        // which the address import returns.
        WinnotDB.Connection.ExecuteSQL("INSERT INTO TOPAD (CODE_DEP, CODE_COM, LIB_COM, CODE_SAGES, CODEPOSTAL) VALUES ('45', '234', 'ORLEANS', '4504P01', '45000')");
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
public class Part047Tests : IClassFixture<Part047Database>
{
    public Part047Tests(Part047Database db)
    {
        // Clears cached commune data so the rows inserted by the fixture are read.
        ToPadCollection.ResetCache();
    }

    private static Bien Maison(string voie)
    {
        // Builds a house with one main address and two plots in section BK, saves it, and returns
        // it reloaded by Id, so the imports read what was stored.
        Bien bien = new Bien(TypeBien.BienClassique) { Texte = "Maison" };
        Adresse adresse = bien.Adresses.ImportAdresse("", "", "45000", "ORLEANS");
        adresse.VoieNumero = "4";
        // A null street leaves both the street type and the street name empty, the case the
        // foreign-address test relies on.
        adresse.VoieType = voie == null ? null : "RUE";
        adresse.VoieNom = voie;
        // 5 ares 12 centiares give 512 m²; the next plot's 1 ha 2 a 3 ca give 10000 + 200 + 3 =
        // 10203 m².
        bien.Cadastres.Add(new Cadastre(bien) { Section = "BK", Numero = "87", Ares = 5, Centiares = 12 });
        bien.Cadastres.Add(new Cadastre(bien) { Section = "BK", Numero = "88", Hectares = 1, Ares = 2, Centiares = 3 });
        Assert.True(bien.Save());
        return Bien.GetBien(bien.Id);
    }

    private static ValidationResults Valider(AdressePerval adresse)
    {
        // Validates an address against the Perval4_1 ruleset.
        return ValidationFactory.CreateValidatorFromAttributes(typeof(AdressePerval), "Perval4_1").Validate(adresse);
    }

    [Fact]
    public void CadastresEtAdresseImportesDepuisWinnot()
    {
        Bien bien = Maison("Jeanne d'Arc");
        var cadastres = new ObservableCollection<CadastrePerval>();
        ImportCadastresFromWinnot.GetBienCadastresPerval(cadastres, bien);
        // Each plot keeps its section and number, its surface converted to square metres, and the
        // country code from the fixture's country row.
        Assert.Equal(new[] { "BK 87 512 99100", "BK 88 10203 99100" }, cadastres.Select(c => c.Section + " " + c.Numero + " " + c.SurfaceSection + " " + c.CodePays));

        AdressePerval adresse = ImportCadastresFromWinnot.GetAdressePerval(bien.Adresses.GetAdressePrincipale());
        // "RUE" maps to the enum value RUE; the department and commune codes come from the commune
        // row matched by postcode and city.
        Assert.Equal(EnumTypeVoie.RUE, adresse.TypeVoie);
        Assert.Equal("45", adresse.CodeDepartement);
        Assert.Equal("234", adresse.CodeCommune);
        Assert.True(Valider(adresse).IsValid);
    }

    [Fact]
    public void LotIssuDUneDivisionDeLots()
    {
        Bien bien = Maison("Jeanne d'Arc");
        // The lot comes from a statement that divides a plain lot (not a volume).
        Edd division = new Edd(bien, TypeEdd.Edd);
        // Only plot 87 makes up the division. The lot reaches it through EDDRcps, so the import is
        // expected to give BK 87 and not BK 88.
        division.CadastresConstituants.Add(bien.Cadastres.First(c => c.Numero == "87"));
        division.LotsConstituants.Add(new Lot(bien, TypeLot.Rcp));
        Lot lot = new Lot(bien, TypeLot.Rcp) { EDDRcps = new[] { division } };
        var cadastres = new ObservableCollection<CadastrePerval>();
        ImportCadastresFromWinnot.GetBienCadastresPerval(cadastres, lot);
        Assert.Equal(new[] { "BK 87" }, cadastres.Select(c => c.Section + " " + c.Numero));
    }

    [Fact]
    public void NomMasqueDansUnParagrapheAvecChampDeFormulaire()
    {
        string file = Path.Combine(Path.GetTempPath(), "anonyme-047-" + Guid.NewGuid().ToString("N") + ".xml");
        // Word 2003 XML paragraph in which a FORMTEXT field, with its date result, sits between
        // runs holding the names.
        File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><w:wordDocument xmlns:w=\"http://schemas.microsoft.com/office/word/2003/wordml\"><w:body>" +
            "<w:p><w:r><w:t>Monsieur Paul DURAND, né le </w:t></w:r><w:r><w:fldChar w:fldCharType=\"begin\"/></w:r><w:r><w:instrText> FORMTEXT </w:instrText></w:r>" +
            "<w:r><w:fldChar w:fldCharType=\"separate\"/></w:r><w:r><w:t>1er mars 1960</w:t></w:r><w:r><w:fldChar w:fldCharType=\"end\"/></w:r>" +
            "<w:r><w:t>, et Paul son fils</w:t></w:r></w:p></w:body></w:wordDocument>", Encoding.UTF8);
        // Matching ignores case: "Durand" in the list also masks "DURAND" in the text.
        WordTools.Anonymize(file, new List<string> { "Paul", "Durand" });
        string paragraphe = string.Concat(XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "t").Select(e => e.Value));
        File.Delete(file);
        // Each name word becomes XXXX, while the field's result text is kept as it was.
        Assert.Equal("Monsieur XXXX XXXX, né le 1er mars 1960, et XXXX son fils", paragraphe);
    }

    [Fact]
    public void AdresseSansVoieNiLieuDitEtPaysEtranger()
    {
        AdressePerval adresse = ImportCadastresFromWinnot.GetAdressePerval(Maison(null).Adresses.GetAdressePrincipale());
        // Any country code other than the France row's 99100 makes the address foreign.
        adresse.CodePays = "99109";
        var cles = Valider(adresse).Select(r => r.Key).ToList();
        // With no street type and no street name, both keys are reported, together with Lieu_dit
        // and CodePays.
        Assert.Equal(2, cles.Count(k => k == "TypeVoie" || k == "Voie"));
        Assert.Contains("Lieu_dit", cles);
        Assert.Contains("CodePays", cles);
        // A null address still yields an object rather than null.
        Assert.NotNull(ImportCadastresFromWinnot.GetAdressePerval(null));
    }

    [Fact]
    public void CopieWordAnonymisee()
    {
        string file = Path.Combine(Path.GetTempPath(), "anonyme-047-" + Guid.NewGuid().ToString("N") + ".xml");
        File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><w:wordDocument xmlns:w=\"http://schemas.microsoft.com/office/word/2003/wordml\"><w:body>" +
            "<w:p><w:r><w:t>Monsieur Paul DURAND-MARTIN</w:t></w:r><w:r><w:t> et Paul son fils</w:t></w:r></w:p>" +
            "<w:p><w:r><w:t>veuve de Jean Petit demeurant à Orléans</w:t></w:r></w:p>" +
            "<w:p><w:r><w:instrText>FORMTEXT</w:instrText></w:r><w:r><w:t>Paul</w:t></w:r></w:p></w:body></w:wordDocument>", Encoding.UTF8);
        // A hyphenated name masks each part, so "DURAND-MARTIN" becomes "XXXX-XXXX".
        WordTools.Anonymize(file, new List<string> { "Paul", "durand-martin" });
        var paragraphes = XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "p")
            .Select(p => string.Concat(p.Descendants().Where(e => e.Name.LocalName == "t").Select(e => e.Value))).ToList();
        File.Delete(file);
        Assert.Equal("Monsieur XXXX XXXX-XXXX et XXXX son fils", paragraphes[0]);
        // The name after "veuve de" becomes a single XXXX even though it is not in the list, and
        // the rest of the paragraph is kept.
        Assert.Equal("veuve de XXXX demeurant à Orléans", paragraphes[1]);
        // Text in a run that follows a FORMTEXT instruction is left unmasked.
        Assert.Equal("Paul", paragraphes[2]);
    }

    [Fact]
    public void PdfTailleLimite()
    {
        string erreurs;
        // 1600 × 1000 bytes are reported as 1600 Ko against a limit of 1500, so a Ko counts 1000
        // bytes here.
        Assert.False(PdfTools.CheckPdfSize(new byte[1600 * 1000], 1500, out erreurs));
        Assert.Contains("(1600 Ko)", erreurs);
        // A null array is accepted as within the limit.
        Assert.True(PdfTools.CheckPdfSize((byte[])null, 1500, out erreurs));
    }

    [Theory]
    [InlineData("75011", EnumDestinatairePervalBien.Perval)]
    [InlineData("45000", EnumDestinatairePervalBien.Bien)]
    [InlineData("7", EnumDestinatairePervalBien.Bien)]
    public void DestinataireSelonCodePostal(string cp, EnumDestinatairePervalBien attendu)
    {
        // Postcode 75011 gives Perval, while 45000 and the one-digit "7" give Bien.
        Assert.Equal(attendu, EnvoiHelper.GetDestinataire(cp));
    }

    /// <summary>
    /// Minimal IPropriete holder for the import to write into.
    /// </summary>
    private class Propriete : IPropriete
    {
        public EnumTypePropriete4_1 TypePropriete4_1 { get; set; }
        public string DenominateurTypePropriete { get; set; }
        public string NumerateurTypePropriete { get; set; }
    }

    [Theory]
    [InlineData("1=1/1", EnumTypePropriete4_1._100PctPleinePropriete, null)]
    [InlineData("1=1/2", EnumTypePropriete4_1._, null)]
    [InlineData("1=0,0,1/3", EnumTypePropriete4_1.Usufruit, "1/3")]
    [InlineData("1=0,2/3", EnumTypePropriete4_1.NuePropriete, "2/3")]
    public void TypeProprieteSelonRepartition(string repartition, EnumTypePropriete4_1 attendu, string fraction)
    {
        var p = new Propriete();
        // "1=1/1" gives full ownership with no fraction, "1=1/2" gives the blank type, "1=0,0,1/3"
        // gives usufruct of 1/3, and "1=0,2/3" gives bare ownership of 2/3.
        ImportHelper.ImporterTypeProprieteFromRepartition(p, new RepartitionDroit(repartition));
        Assert.Equal(attendu, p.TypePropriete4_1);
        // The numerator and denominator are joined back as "n/d", or give null when no numerator
        // was set.
        Assert.Equal(fraction, p.NumerateurTypePropriete == null ? null : p.NumerateurTypePropriete + "/" + p.DenominateurTypePropriete);
    }
}
