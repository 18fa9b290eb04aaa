/*
 * Tests that write Part 048's Télé@ctes objects as XML and check the rules they must meet. Each
 * test builds a requisition, a sale filing, a rectifying attestation or a transfer request in
 * memory. Flux tests pass the object to a version-specific writer through Ecrire, which parses the
 * output back so the namespace and elements can be checked. Rule tests run the object's Ruleset
 * through ValidItem.IsValidObject and read only the error text. The transfer test points
 * ParametresIni at a temp copy of the ini file so its output goes to a temp folder, then restores
 * the original path.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Xunit;

// Part 048's formalities written as Télé@ctes XML for each schema version (the `flux` example job).
[Collection("WinnotDatabase")]
public class Part048FluxTests : IClassFixture<Part048Database>
{
    /// <summary>
    /// The fixture is injected only so the shared database is prepared first.
    /// </summary>
    public Part048FluxTests(Part048Database db) { }

    /// <summary>
    /// Writes with the given serialiser into a StringBuilder and parses the result; the using block
    /// disposes the writer, which flushes it, before Parse runs, so the document is complete.
    /// </summary>
    private static XDocument Ecrire(Action<XmlWriter> ecrire)
    {
        var xml = new StringBuilder();
        using (var writer = XmlWriter.Create(xml))
            ecrire(writer);
        return XDocument.Parse(xml.ToString());
    }

    [Fact]
    public void RequisitionFluxIsWrittenInTheNamespaceOfEachSchemaVersion()
    {
        var requisition = new RequisitionHF(48, 0) { CodeSages = "7504P01", Titre = "REQUIS MARTIN" };
        requisition.Cout.Total = 12;
        var personne = new PersonnePhysiqueType();
        personne.Etat_civil.Nom = "MARTIN";
        requisition.PersonneCollection.Add(new PersonneType { Personne_physique = personne });
        // One flux object is built once and then written by all three version writers below.
        FluxRequisition flux = FluxRequisition.CreateFlux(new LabelType { Code_sages = "7504P01" }, requisition);

        Assert.Equal("http://flux.teleactes.copernic.finances.gouv.fr/v2007", Ecrire(w => Serialisation2007.XmlWriteFluxRequisition2007(flux, w)).Root.Name.NamespaceName);
        Assert.Equal("http://flux.teleactes.copernic.finances.gouv.fr/v2008l", Ecrire(w => Serialisation2008.XmlWriteFluxRequisition2008(flux, w)).Root.Name.NamespaceName);
        XDocument v2009 = Ecrire(w => Serialisation2009.XmlWriteFluxRequisition2009(flux, w));
        Assert.Equal("http://flux.teleactes.copernic.finances.gouv.fr/v2009", v2009.Root.Name.NamespaceName);
        // Matched by local name, so the check holds whatever namespace the element carries.
        Assert.Contains(v2009.Descendants(), e => e.Name.LocalName == "code-sages" && e.Value == "7504P01");
    }

    [Fact]
    public void OfficeThatCollectsNoFeesSaysSoInThe2007FluxAsInThe2008One()
    {
        var requisition = new RequisitionHF(48, 0) { CodeSages = "7504P01", Titre = "REQUIS MARTIN" };
        FluxRequisition flux = FluxRequisition.CreateFlux(new LabelType { Code_sages = "7504P01" }, requisition);
        // Set after CreateFlux, so each writer reads the changed Usager value from the flux
        // itself.
        flux.Usager.Perception_frais = false;

        // Single requires exactly one perception-frais element in each version, and its text must
        // be the XML boolean false.
        Assert.Equal("false", Ecrire(w => Serialisation2008.XmlWriteFluxRequisition2008(flux, w)).Descendants().Single(e => e.Name.LocalName == "perception-frais").Value);
        Assert.Equal("false", Ecrire(w => Serialisation2007.XmlWriteFluxRequisition2007(flux, w)).Descendants().Single(e => e.Name.LocalName == "perception-frais").Value);
    }

    [Fact]
    public void SaleDeedFilingWithoutExtractsOrTaxesFailsItsRulesAndIsWrittenAsItsUnsignedFlux()
    {
        var depot = new Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente
        {
            CodeSages = "7504P01", Titre = "VENTE MARTIN", VersionCH = ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2009
        };
        string erreurs = string.Empty;
        // An empty sale filing breaks its rules; the error text names ExtraitM1Collection, the
        // missing extracts.
        Assert.False(ZalsaRen.Common.Validation.ValidItem.IsValidObject(depot, depot.Ruleset, ref erreurs));
        Assert.Contains("ExtraitM1Collection", erreurs);

        // The unsigned flux is still written for a filing that fails its rules; VersionCH 2009
        // makes the root use the v2009 namespace.
        XDocument flux = XDocument.Parse(Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotSend.GetUnsignedFlux(depot, true));
        Assert.Equal("http://flux.teleactes.copernic.finances.gouv.fr/v2009", flux.Root.Name.NamespaceName);
        Assert.Contains(flux.Descendants(), e => e.Name.LocalName == "intitule-dossier" && e.Value == "VENTE MARTIN");
    }

    [Fact]
    public void RectifyingAttestationThatRenamesTheSellerButKeepsTheBuyerIsNotWarnedAsUnmodified()
    {
        // Builds a natural-person party from only an identifier and a surname, enough for the
        // comparison the rules make.
        Func<string, string, Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe> partie = (id, nom) =>
        {
            var p = new Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe { Identifiant = id, ClientPersonnePhysique = new PersonnePhysiqueType() };
            p.ClientPersonnePhysique.Etat_civil.Nom = nom;
            return p;
        };
        // ElementsAModifierDepot holds the parties the rectification is compared against: buyer 1
        // MARTIN and seller 2 DURAND.
        var regul = new Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect.RegulElement { ElementsAModifierDepot = new Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect.ElementsModifiablesDepot() };
        regul.ElementsAModifierDepot.Acquereurs.Add(partie("1", "MARTIN"));
        regul.ElementsAModifierDepot.Vendeurs.Add(partie("2", "DURAND"));
        var depot = new Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente
        {
            CodeSages = "7504P01", Titre = "ATTR MARTIN", VersionCH = ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2009,
            TypeDeDepot = ZalsaRen.WinNotaires.Common.Teleactes.TypeDepot.AttestationRectificative, ReguLElement = regul
        };
        depot.Acquereurs.Add(partie("1", "MARTIN"));
        // The seller is now DUPONT instead of DURAND, so one party differs from its recorded
        // state.
        depot.Vendeurs.Add(partie("2", "DUPONT"));

        string erreurs = string.Empty;
        // The boolean result is ignored; only the presence of the unmodified-parties warning
        // matters here.
        ZalsaRen.Common.Validation.ValidItem.IsValidObject(depot, depot.Ruleset, ref erreurs);
        Assert.DoesNotContain("vous n’avez pas modifié", erreurs);
        // With the seller renamed back to DURAND, every party matches the recorded state, and the
        // warning appears.
        depot.Vendeurs[0].ClientPersonnePhysique.Etat_civil.Nom = "DURAND";
        erreurs = string.Empty;
        ZalsaRen.Common.Validation.ValidItem.IsValidObject(depot, depot.Ruleset, ref erreurs);
        Assert.Contains("vous n’avez pas modifié", erreurs);
    }

    [Fact]
    public void TransferRequestOfThe2005AccountingIsWrittenToItsOutbox()
    {
        string ini = ParametresIni.WinIni, dir = Path.Combine(Path.GetTempPath(), "p048v_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Copies the current ini and appends a RepertoireEnvDDeVir line that points at the temp
        // folder, so the transfer is written there.
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), File.ReadAllText(ini) + "RepertoireEnvDDeVir=" + dir + "\r\n");
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        try
        {
            var virement = new Ralbenex.WinNotaires.Teleactes.Common.Virement.DemandeDeVirement
            {
                VersionVirement = ZalsaRen.WinNotaires.Common.Teleactes.VersionVirement.Version2005, NumeroDeDocument = 4805, Code_Sages = "7504P01", Libelle = "REQUIS MARTIN", Montant = 12
            };
            // The file name ends with _4805, taken from NumeroDeDocument, and the amount 12 is
            // written with two decimals, as 12.00.
            Assert.Equal(1, Ralbenex.WinNotaires.Teleactes.Business.Virement.VirementStorage.SaveToComptaDirectory(virement, null));
            Assert.Equal("12.00", XDocument.Load(Directory.GetFiles(dir, "*_4805.xml").Single()).Root.Element("montant").Value);
        }
        finally { ParametresIni.WinIni = ini; Directory.Delete(dir, true); }
    }
}
