/*
 * Exercises three parts of the program: lookup in a COMEDEC commune list parsed from XML, the
 * capital gain computation Calculs2048 with its rounding, and the reading of clause ids from a
 * deed's tax declaration. Pvi builds a Calculs2048 with one fraction and runs Calculer. The tax
 * tests then read its Resultats and Erreurs, or change arguments and compute again.
 */
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math;
using Xunit;

public class Part048Tests
{
    /// <summary>
    /// The first commune has only a current name, and the second has both a former and a current
    /// name, so Find can be checked against each. Their service lists set the act flags that
    /// ActsACommuneTakesComeFromItsServices asserts.
    /// </summary>
    private static CollectionCommuneComedec Communes() => CollectionCommuneComedec.LoadFromString(
        "<ArrayOfType_commune><type_commune><insee>69123</insee><departement>69</departement><nom_commune_enrichi>LYON</nom_commune_enrichi>"
        + "<services><service>NOT:VAN</service><service>NOT:VAD</service></services></type_commune>"
        + "<type_commune><insee>42218</insee><departement>42</departement><ancien_nom_commune_enrichi>SAINT-ETIENNE</ancien_nom_commune_enrichi>"
        + "<nom_commune_enrichi>SAINT-ÉTIENNE-MÉTROPOLE</nom_commune_enrichi><services><service>NOT:VAM</service></services></type_commune></ArrayOfType_commune>");

    [Fact]
    public void CommuneIsFoundInItsDepartmentUnderItsFormerOrCurrentName()
    {
        CollectionCommuneComedec communes = Communes();
        // Matching ignores case, accents and the hyphen or space difference, so "Saint Etienne"
        // finds the former name SAINT-ETIENNE. The collection is passed to its own Find as the
        // list to search.
        Assert.Equal("42218", communes.Find(communes, null, "Saint Etienne", "42").CodeInsee);
        Assert.Equal("42218", communes.Find(communes, null, "Saint-Étienne-Métropole", "42").CodeInsee);
        // The department must match as a whole: "69001" does not find Lyon, which is listed under
        // "69".
        Assert.Null(communes.Find(communes, null, "Lyon", "69001"));
    }

    [Fact]
    public void CompanySellerWithNoNetGainOwesNoPartnersShareInCaseC()
    {
        // Equal sale and purchase prices give a zero gain before the seller is switched to a
        // company.
        Calculs2048 c = Pvi(200000m, 200000m, 6, CedantResidence.France);
        c.Arguments.Cedant = new Arguments.Cedant(CedantPPConstituant.CedantSeul, CedantNature.Societe, CedantResidence.France, "FRANCE", "75001", "PARIS");
        c.Arguments.PartsDegageesCaseC = new Arguments.PartsDroitsSociaux.PartsDegageesCaseC(100m);
        // Calculer runs again after the arguments change. The case C share stays 0 despite the 100
        // in PartsDegageesCaseC, because there is no net gain.
        c.Calculer(new Constantes2012_Fevrier(0m));
        Assert.Equal(0m, c.Resultats.QuotePartCaseC.Valeur);
    }

    [Fact]
    public void ActsACommuneTakesComeFromItsServices()
    {
        CollectionCommuneComedec communes = Communes();
        Assert.True(communes[0].ActeNaissance && communes[0].ActeDeces && !communes[0].ActeMariage);
        Assert.True(communes[1].ActeMariage && !communes[1].ActeNaissance);
        // A root that is not the expected list yields an empty collection, with no exception.
        Assert.Empty(CollectionCommuneComedec.LoadFromString("<pas une liste/>"));
    }

    [Theory]
    [InlineData("12.495", "13")]
    [InlineData("-2.5", "-3")]
    public void CapitalGainAmountsAreRoundedToTheCentThenToTheEuroAwayFromZero(string valeur, string arrondi)
    {
        // With the invariant culture, "." parses as the decimal separator on any machine.
        var culture = System.Globalization.CultureInfo.InvariantCulture;
        Assert.Equal(decimal.Parse(arrondi, culture), ArrondiPVI.Round(decimal.Parse(valeur, culture)));
    }

    // One sold property (one fraction) under the February 2012 rules; the land taxes get zero amounts unless asked.
    private static Calculs2048 Pvi(decimal prixCession, decimal prixAcquisition, int annees, CedantResidence residence, bool terrain = true)
    {
        var constantes = new Constantes2012_Fevrier(0m);
        var calculs = new Calculs2048();
        Arguments2048 a = calculs.Arguments;
        a.Cedant = new Arguments.Cedant(CedantPPConstituant.CedantSeul, CedantNature.PersonnePhysique, residence, "FRANCE", "75001", "PARIS");
        // Every charge, fee and exemption is zero, so the gross gain is simply prixCession minus
        // prixAcquisition. The same annees is used for both the income tax and the social levy
        // holding periods.
        a.Fractions.Add(new Fraction(constantes, new Arguments.PrixCession(prixCession), new Arguments.ChargesCessionAcquereur(0m),
            new Arguments.FraisCessionVendeur(0m), new Arguments.PrixAcquisition(prixAcquisition), new Arguments.ChargesAcquisition(0m),
            new Arguments.FraisAcquisitionATitreGratuit(0m), new Arguments.FraisAcquisitionATitreOnereux(0m),
            new Arguments.DepensesConstruction(0m), new Arguments.FraisVoirie(0m),
            new Arguments.NombreAnneesDetentionApresLa5emeAnnee(annees), new Arguments.ExonerationPlusValue(0m),
            new Arguments.NombreAnneesDetentionApresLa5emeAnneePS(annees), new Arguments.ExonerationPlusValuePS(0m)));
        // With terrain false, these twelve land tax arguments stay unset, which
        // MissingLandTaxArgumentsAreReported expects to see reported in Erreurs.
        if (terrain)
        {
            a.TFCTCPrixCessionTerrain = new Arguments.TFCTC.PrixCessionTerrain(0m);
            a.TFCTCChargesAcquereur = new Arguments.TFCTC.ChargesAcquereur(0m);
            a.TFCTCFraisVendeur = new Arguments.TFCTC.FraisVendeur(0m);
            a.TFCTCPrixAcquisitionTerrain = new Arguments.TFCTC.PrixAcquisitionTerrain(0m);
            a.TFCTCPrixAcquisitionTerrainActualise = new Arguments.TFCTC.PrixAcquisitionTerrainActualise(0m);
            a.TFCTCMontantExoPartielle = new Arguments.TFCTC.MontantExoPartielle(0m);
            a.TCTNRCPrixCessionTerrain = new Arguments.TCTNRC.PrixCessionTerrain(0m);
            a.TCTNRCChargesAcquereur = new Arguments.TCTNRC.ChargesAcquereur(0m);
            a.TCTNRCFraisVendeur = new Arguments.TCTNRC.FraisVendeur(0m);
            a.TCTNRCPrixAcquisitionTerrain = new Arguments.TCTNRC.PrixAcquisitionTerrain(0m);
            a.TCTNRCPrixAcquisitionTerrainActualise = new Arguments.TCTNRC.PrixAcquisitionTerrainActualise(0m);
            a.TCTNRCNombreAnneesEcoulees = new Arguments.TCTNRC.NombreAnneesEcoulees(0m);
        }
        calculs.Calculer(constantes);
        return calculs;
    }

    [Fact]
    public void CapitalGainTaxLinesOfAResidentSaleAreComputed()
    {
        Calculs2048 c = Pvi(300000m, 200000m, 6, CedantResidence.France);
        Assert.Empty(c.Erreurs);
        // 2 % allowance a year after the fifth: 12 % off the 100,000 gain; 19 % income tax and the social levies.
        Assert.Equal(88000m, c.Arguments.Fractions[0].Resultats.PlusValueImposable.Valeur);
        // 88,000 × 19 % gives 16,720 of income tax. The next assertion only checks that the social
        // levies add something on top.
        Assert.Equal(16720m, c.Resultats.ImpotApresAbattement.Valeur);
        Assert.True(c.Resultats.TotalAPayer.Valeur > c.Resultats.ImpotApresAbattement.Valeur);
    }

    [Fact]
    public void LossOrLongHoldingLeavesNothingToPay()
    {
        // A sale below the purchase price is a loss and leaves TotalAPayer at 0.
        Assert.Equal(0m, Pvi(100000m, 200000m, 6, CedantResidence.France).Resultats.TotalAPayer.Valeur);
        // With 25 years past the fifth, the test expects the whole 100,000 gain to be exempt from
        // both the tax and the levies.
        Calculs2048 longue = Pvi(300000m, 200000m, 25, CedantResidence.France);
        Assert.Equal(0m, longue.Arguments.Fractions[0].Resultats.PlusValueImposable.Valeur);
        Assert.Equal(0m, longue.Resultats.TotalAPayer.Valeur);
    }

    [Fact]
    public void SellerOutsideTheEuropeanAreaPaysAThirdAndNoSocialLevies()
    {
        Calculs2048 c = Pvi(300000m, 200000m, 6, CedantResidence.Autre);
        // A third of the same 88,000 taxable gain is 29,333.33, which rounds to 29,333. With Csg
        // at 0, that is the whole total.
        Assert.Equal(29333m, c.Resultats.ImpotApresAbattement.Valeur);
        Assert.Equal(0m, c.Resultats.Csg.Valeur);
        Assert.Equal(29333m, c.Resultats.TotalAPayer.Valeur);
    }

    [Fact]
    public void MissingLandTaxArgumentsAreReported()
    {
        Calculs2048 c = Pvi(300000m, 200000m, 6, CedantResidence.France, terrain: false);
        // Each unset land tax block is reported by its prefix together with the word "indéfini".
        Assert.Contains(c.Erreurs, e => e.Contains("TFCTC") && e.Contains("indéfini"));
        Assert.Contains(c.Erreurs, e => e.Contains("TCTNRC") && e.Contains("indéfini"));
    }

    [Fact]
    public void DeedTaxDeclarationClauseIdsAreReadOnceInOrderWhateverTheNamespace()
    {
        var clauses = new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.ClausesExoneration("");
        // The first clause sits in another namespace through its prefix, and the default namespace
        // covers the rest. PVI12 appears twice, and the last clause has no id.
        string acte = "<acte xmlns=\"urn:acte\" xmlns:d=\"urn:d\"><partienormalisee><decl-fiscale>"
            + "<d:clause d:id=\"PVI12\"/><clause id=\"TAB3\"/><clause id=\"PVI12\"/><clause/></decl-fiscale></partienormalisee></acte>";
        // Ids come out in document order, with the duplicate and the id-less clause dropped.
        Assert.Equal(new[] { "PVI12", "TAB3" }, clauses.GetAllDeclFiscClauses(acte));
        // Without a decl-fiscale element the result is empty.
        Assert.Empty(clauses.GetAllDeclFiscClauses("<acte><partienormalisee/></acte>"));
    }
}
