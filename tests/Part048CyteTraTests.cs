/*
 * Tests that the CyteTra importer turns the sale-deed XML export into a DepotActeVente, and that
 * the exporter takes an attestation's buyers from the dossier's roles. Each import test loads the
 * sample and, where a case needs it, edits it in memory with LINQ to XML. It saves the edited copy
 * to a uniquely named temp file, which a finally block deletes, and runs Initialiser before
 * reading DepotActeVente. The WinnotDatabase collection and the Part048Database fixture give all
 * these tests the same office database, and xUnit runs the tests of one collection one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Xunit;

/// <summary>
/// Part 048, CyteTra job: a sale deed exported by the drafting software (Support/Part048CyteTra.xml) imported into a
/// filing by CyteTrateDepotImporter (Initialiser: LoadFluxRoot, then the DepotActeVente built from it). The import looks the
/// properties' registry office up in the office database's town reference table (TOPAD).
/// </summary>
[Collection("WinnotDatabase")]
public class Part048CyteTraTests : IClassFixture<Part048Database>
{
    /// <summary>
    /// The fixture is injected only so the database is prepared before any test runs; nothing from
    /// it is kept.
    /// </summary>
    public Part048CyteTraTests(Part048Database db) { }

    private static string Sample()
    {
        // Walks up from the test binary's directory to the file-system root, so the sample is
        // found however deeply the output folder sits below the folder that holds Support; the
        // nearest match wins.
        for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "Support", "Part048CyteTra.xml"))) return Path.Combine(d.FullName, "Support", "Part048CyteTra.xml");
        // Reaching the root without a match fails the test, with the relative path in the message.
        throw new FileNotFoundException("Support/Part048CyteTra.xml");
    }

    private static DepotActeVente Import(string path)
    {
        // Initialiser must run before DepotActeVente is read, because the filing is built only
        // during that call.
        var importer = new CyteTrateDepotImporter(1, path, TypeDepot.DepotActe);
        importer.Initialiser();
        return importer.DepotActeVente;
    }

    [Fact]
    public void SaleExportIsImportedIntoAFiling()
    {
        DepotActeVente depot = Import(Sample());
        Assert.Equal(TypeDepot.DepotActe, depot.TypeDeDepot);
        Assert.Equal(NatureFormaliteDepotActe.VENT, depot.DepotActeDeVente.Formalite.NatureFormalite);
        Assert.Equal(new DateTime(2026, 3, 12), depot.DepotActeDeVente.Formalite.DateActe);
        Assert.Equal("Maître LEROY", depot.Redacteur.Nom);
        var vendeur = Assert.Single(depot.Vendeurs).ClientPersonnePhysique;
        Assert.Equal("DURAND", vendeur.Etat_civil.Nom);
        Assert.Equal("69001", vendeur.AdresseCollection.Single().Code_postal);
        Assert.Equal("SCI MARTIN", Assert.Single(depot.Acquereurs).ClientPersonneMorale.Raison_sociale);
        var immeuble = Assert.Single(depot.ImmeubleActeCollection);
        Assert.Equal("DES LILAS", immeuble.Immeuble.Adresse.Voie);
        // VendeurCollection holds seller identifiers as plain values, so Cast<string> lets them be
        // compared with the expected array; only P1 is tied to the property.
        Assert.Equal(new[] { "P1" }, immeuble.VendeurCollection.Cast<string>());
        // The sale disposition gives the buyer its right on the property; the seller's line adds none.
        var droit = Assert.Single(immeuble.DroitAcquereurCollection);
        Assert.Equal(Enum_Type_Droit.TP, droit.TypeDroit);
        Assert.Equal("P2", droit.Acquereur.Identifiant);
        Assert.Equal(250000m, depot.PrixVente.PrixTransaction);
    }

    // One buyer takes the usufruct and another the bare ownership of the same property: both rights are kept, and a line
    // repeating a right adds none (the importer's rule through DroitAcquereurType.Equals: the same buyer and right type).
    [Fact]
    public void UsufructAndBareOwnershipOfTwoBuyersAreBothKept()
    {
        XNamespace t = "http://teleactes.real.not/v2009";
        XDocument flux = XDocument.Load(Sample());
        // The buyer's whole parties element is deep-cloned, attributes included, so the new party
        // P3 differs from P2 only by its identifier.
        XElement acquereur = flux.Descendants(t + "parties").Single(p => (string)p.Attribute("identifiant") == "P2");
        XElement second = new XElement(acquereur);
        second.SetAttributeValue("identifiant", "P3");
        acquereur.AddAfterSelf(second);
        // The first disposition line becomes P2's usufruct; a clone becomes P3's bare ownership.
        XElement ligne = flux.Descendants(t + "immeuble-disposition").First();
        ligne.Element(t + "type-droit").Value = "US";
        XElement nuePropriete = new XElement(ligne);
        nuePropriete.Element(t + "identifiant-personne").Value = "P3";
        nuePropriete.Element(t + "type-droit").Value = "NP";
        // Inserts an unchanged copy of the usufruct line and then the bare-ownership line, so the
        // import sees P2 US, P2 US, P3 NP and must keep two rights, in that order.
        ligne.AddAfterSelf(new XElement(ligne), nuePropriete);
        // A GUID in the name keeps this file from clashing with any other temp file, including one
        // left by an earlier run.
        string path = Path.Combine(Path.GetTempPath(), "Part048CyteTra-" + Guid.NewGuid().ToString("N") + ".xml");
        flux.Save(path);
        try
        {
            Assert.Equal(new[] { "P2 US", "P3 NP" }, Import(path).ImmeubleActeCollection.Single().DroitAcquereurCollection.Select(d => d.Acquereur.Identifiant + " " + d.TypeDroit));
        }
        finally
        {
            // Runs even when the assertion throws, so no edited copy is left in the temp folder.
            File.Delete(path);
        }
    }

    [Fact]
    public void SaleExportWithoutDispositionsIsImportedWithItsPartiesAndNoProperty()
    {
        XNamespace t = "http://teleactes.real.not/v2009";
        XDocument flux = XDocument.Load(Sample());
        // Descendants removes every disposition element at any depth, leaving the parties intact.
        flux.Descendants(t + "disposition").Remove();
        string path = Path.Combine(Path.GetTempPath(), "Part048CyteTra-" + Guid.NewGuid().ToString("N") + ".xml");
        flux.Save(path);
        try
        {
            DepotActeVente depot = Import(path);
            Assert.Equal("DURAND", Assert.Single(depot.Vendeurs).ClientPersonnePhysique.Etat_civil.Nom);
            // With no disposition left, no property is named, so the filing has none, yet the
            // import itself still succeeds.
            Assert.Empty(depot.ImmeubleActeCollection);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void APropertyNoSaleDispositionNamesIsLeftOutOfTheFiling()
    {
        XNamespace t = "http://teleactes.real.not/v2009";
        XDocument flux = XDocument.Load(Sample());
        // Single requires exactly one property in the sample and exactly one identifiant inside
        // it; the clone is renamed I2, and no disposition refers to I2.
        XElement second = new XElement(flux.Descendants(t + "immeuble-acte").Single());
        second.Descendants(t + "identifiant").Single().Value = "I2";
        flux.Descendants(t + "immeuble-acte").Single().AddAfterSelf(second);
        string path = Path.Combine(Path.GetTempPath(), "Part048CyteTra-" + Guid.NewGuid().ToString("N") + ".xml");
        flux.Save(path);
        try
        {
            Assert.Equal(new[] { "I1" }, Import(path).ImmeubleActeCollection.Select(i => i.Immeuble.Identifiant));
        }
        finally
        {
            File.Delete(path);
        }
    }

    // An attestation takes its acquéreurs from the dossier's roles: an heir who renounced there is left out of the filing.
    // (The properties' lookup further on, BienCollection.FromActe, needs the office's own schema and stops the run here.)
    [Fact]
    public void AnAcquereurWhoRenouncedInTheDossierIsLeftOutOfTheAttestationFiling()
    {
        var dossier = new ZalsaRen.WinNotaires.Business.Dossier { Nom = "SUCCESSION MARTIN" };
        Assert.True(dossier.Save());
        var acte = new ZalsaRen.WinNotaires.Business.Acte { Dosnum = dossier.Num, Sufb = "ATT", Nom1 = "Attestation", Dats = DateTime.Today };
        Assert.True(acte.Save());
        var heritiers = new[] { "MARTIN", "DURAND" }.Select(nom => new ZalsaRen.WinNotaires.Business.Client
            { Nom = nom, Prenom = "Paul", Qualite = "Monsieur", Type = ZalsaRen.WinNotaires.Common.TypeClientWinnot.PersonnePhysique }).ToArray();
        foreach (var heritier in heritiers)
        {
            Assert.True(heritier.Save());
            // Both heirs are linked to the act with the same ECACQ role.
            Part048Database.Executer("INSERT INTO CLIAACT (CLI_NUM, ACT_NUM, CA_CODE) VALUES (?, ?, ?)", heritier.Num, acte.Num, "ECACQ");
            // The last value is true only for DURAND, which marks that heir as having renounced in
            // the dossier.
            Part048Database.Executer("INSERT INTO CLIADOS (DOS_NUM, CLI_NUM, CLA_ROLE, VAR_CODE, VAR_RENONC) VALUES (?, ?, ?, ?, ?)",
                dossier.Num, heritier.Num, "ECACQ", "HER", heritier.Nom == "DURAND");
        }
        var exporter = new CyteTrateDepotExporter((int)acte.Num, TypeDepot.AttestationImmobiliere);
        // Acquereurs is already filled when the ODBC error is thrown, so only that exception type
        // is swallowed; any other exception still fails the test.
        try { exporter.Initialiser(); } catch (System.Data.Odbc.OdbcException) { }
        // heritiers[0] is MARTIN; the buyer's identifier is the client number as text, so only the
        // heir who did not renounce remains.
        Assert.Equal(heritiers[0].Num.ToString(), Assert.Single(exporter.DepotActeVente.Acquereurs).Identifiant);
    }
}
