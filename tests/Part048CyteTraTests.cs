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
    public Part048CyteTraTests(Part048Database db) { }

    private static string Sample()
    {
        for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "Support", "Part048CyteTra.xml"))) return Path.Combine(d.FullName, "Support", "Part048CyteTra.xml");
        throw new FileNotFoundException("Support/Part048CyteTra.xml");
    }

    private static DepotActeVente Import(string path)
    {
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
        Assert.Equal(new[] { "P1" }, immeuble.VendeurCollection.Cast<string>());
        // The sale disposition gives the buyer its right on the property; the seller's line adds none.
        var droit = Assert.Single(immeuble.DroitAcquereurCollection);
        Assert.Equal(Enum_Type_Droit.TP, droit.TypeDroit);
        Assert.Equal("P2", droit.Acquereur.Identifiant);
        Assert.Equal(250000m, depot.PrixVente.PrixTransaction);
    }

    [Fact]
    public void APropertyNoSaleDispositionNamesIsLeftOutOfTheFiling()
    {
        XNamespace t = "http://teleactes.real.not/v2009";
        XDocument flux = XDocument.Load(Sample());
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
}
