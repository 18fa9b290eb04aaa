/*
 * Checks the automatic cost of land-registry filings against worked figures. Mortgage
 * registrations and releases are computed from amounts set on new objects. A deed's duties are
 * summed from calculation rows saved in the office database. A sale-deed filing is built by Depot
 * from a deed, its designations and its department's rates; the signature tests reuse Depot. The
 * two database classes share the Part048Database fixture and the WinnotDatabase collection.
 */
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Xunit;

// Part 048's costs of filings: mortgage registration (tax, registrar's fee, floors) and release (full or simplified).
public class Part048CoutsTests
{
    /// <summary>
    /// The amounts are double because attribute arguments cannot be decimal, and they are cast back
    /// below. In the first row, 200,000 + 20,000 = 220,000; 0.7 % of that is 1,540, and 2.14 % of
    /// 1,540 is 32.96, so the tax rounds to 1,573. The fee is 0.05 % of 220,000, which is 110. With
    /// 3,000 the tax would be about 21.45 and the fee 1.50, so the floors of 25 and 8 apply.
    /// </summary>
    [Theory]
    [InlineData(200000, 20000, NatureFormaliteInscription.HCON, 1573, 110)]  // 0.7 % of 220,000 + 2.14 % of it; 0.05 %
    [InlineData(3000, 0, NatureFormaliteInscription.HCON, 25, 8)]            // both floors
    [InlineData(200000, 20000, NatureFormaliteInscription.PRPD, 0, 110)]     // lender's privilege: no mortgage tax
    public void RegistrationCostIsTheTaxAndTheRegistrarsFee(double pret, double accessoires, NatureFormaliteInscription nature, double taxe, double salaire)
    {
        var inscription = new InscriptionHypothecaire();
        inscription.Formalite.CreanceGarantie.MontantPret = (decimal)pret;
        inscription.Formalite.CreanceGarantie.MontantAccessoires = (decimal)accessoires;
        inscription.Depot.NatureFormalite = nature;
        // The two parts are read only after CalculCoutTotalAuto has run, because the test relies
        // on that call to fill CoutInscription with the figures it returns as a sum.
        Assert.Equal(taxe + salaire, InscriptionHypothecaire.CalculCoutTotalAuto(inscription));
        Assert.Equal(taxe, inscription.CoutInscription.CoutHypotheques);
        Assert.Equal(salaire, inscription.CoutInscription.CoutSalaireConservateur);
    }

    /// <summary>
    /// The full rate gives 0.1 % of the base (100 on 100,000) and the other rate gives 0.05 % (50).
    /// The simplified release expects half of each. On a base of 1,000 both fall to the floor of
    /// 15.
    /// </summary>
    [Theory]
    [InlineData(100000, true, 100, 50)]
    [InlineData(100000, false, 50, 25)]
    [InlineData(1000, true, 15, 15)]
    public void ReleaseCostIsTheRegistrarsFeeWithItsFloor(double assiette, bool plein, double complete, double simplifiee)
    {
        var radiation = new RadiationHypothequaire();
        radiation.CoutRadiation.Assiette = assiette;
        radiation.CoutRadiation.TauxPlein = plein;
        Assert.Equal(complete, RadiationHypothequaire.CalculCoutTotalAuto(radiation));
        // The simplified release is computed from a CoutRadiation alone, built with the same base
        // and rate.
        Assert.Equal(simplifiee, RadiationHypothequaireSimple.CalculCoutTotalAuto(new CoutRadiation { Assiette = assiette, TauxPlein = plein }));
    }
}

// Part 048's duties of a deed: the saved calculations of every office summed (TeleactesBusiness).
[Collection("WinnotDatabase")]
public class Part048DroitsTests : IClassFixture<Part048Database>
{
    public Part048DroitsTests(Part048Database db) { }

    private static void Calcul(decimal acte, decimal droits, decimal abattement, decimal taxeIdf)
    {
        Assert.True(new ZalsaRen.WinNotaires.Business.CalculDroits
        {
            Num = Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.DroitsPourActe),
            ActNum = acte, TotalDroit = droits, Abattaxd = abattement, Taxidf = taxeIdf
        }.Save());
    }

    [Fact]
    public void DutiesOfADeedAreSummedOverItsOfficesOnly()
    {
        // The second deed number is 100,000 above the first. Its calculation must stay out of the
        // first deed's sums.
        decimal acte = Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.Acte), autre = acte + 100000;
        Calcul(acte, 1200m, 100m, 50m);
        Calcul(acte, 800.5m, 0m, 0m);
        Calcul(autre, 999m, 9m, 9m);

        // The duties are 1,200 + 800.5 = 2,000.5; the Abattaxd values sum to 100 and the Taxidf
        // values to 50. A deed number with no saved calculation gives 0.
        Assert.Equal(2000.5, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculDesDroits(acte));
        Assert.Equal(100, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculCoutAbattement(acte));
        Assert.Equal(50, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculTaxeIdf(acte));
        Assert.Equal(0, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculDesDroits(autre + 1));
    }
}

// Part 048's cost of a sale-deed filing (the `cout-depot` example job): the deed's duties found from its saved calculation
// (GetDroitsFromActNum), then duties at the department's rates and the CSI on the designations' prices (TeleactesBusiness).
[Collection("WinnotDatabase")]
public class Part048CoutDepotTests : IClassFixture<Part048Database>
{
    public Part048CoutDepotTests(Part048Database db) { }

    internal static Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente Depot(params decimal[] prix)
    {
        // The CGI article row 48001 is inserted only when it cannot be opened, so a second run
        // finds it and adds nothing.
        if (!new ZalsaRen.WinNotaires.Business.Artcgi().Open(48001m))
            Part048Database.Executer("INSERT INTO ARTCGI (ART_NUM, ART_BIBLE, ART_MODCALC, ART_MODELE, ART_ARTICLE, ART_PARAG, ART_ALINEA, ART_LIBELLE) "
                + "VALUES (?, ?, ?, ?, ?, ?, ?, ?)", 48001, "VTE", "DRTVTE", "1594D", "1594", "D", "*1", "Article 1594 D du CGI");
        // Department 75's rates are read or created, then overwritten. Tc (1.2 %) and Fr1647a
        // (2.37 %) are the ones that drive the figures asserted below.
        var tx = ZalsaRen.WinNotaires.Business.Tx.GetTx("75") ?? new ZalsaRen.WinNotaires.Business.Tx { NumDepartement = "75" };
        tx.Td1594fq = 0.715m;
        tx.Tc = 1.2m;
        tx.Fr1647a = 2.37m;
        tx.Fr1647b = 2.14m;
        Assert.True(tx.Save());
        var acte = new ZalsaRen.WinNotaires.Business.Acte { Dosnum = 48, Sufb = "VTE", Nom1 = "Vente", Dats = System.DateTime.Today, Desc = "<acte><clause id=\"1594D\"/></acte>" };
        Assert.True(acte.Save());
        foreach (decimal p in prix)
            Assert.True(new ZalsaRen.WinNotaires.Business.DesignationActe { ActNum = acte.Num, Code = "DESGN", PrixVente = p }.Save());
        // The saved calculation links the deed to clause DRTVTE, to Paris and to a 4.5 % N1594D
        // rate on the sum of the prices. GetDroitsFromActNum then reads it into the filing's
        // Droits2008.
        Assert.True(new ZalsaRen.WinNotaires.Business.CalculDroits
        {
            Num = Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.DroitsPourActe),
            ActNum = acte.Num, Clause = "DRTVTE", Assiette = System.Linq.Enumerable.Sum(prix), CodeDepartement = "75", CodeCommune = "056", Commune = "PARIS", N1594D = 4.5m
        }.Save());
        var depot = new Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente
        {
            CodeSages = "7504P01", Titre = "VENTE", VersionCH = VersionProjet.Version2009, TypeDeDepot = TypeDepot.DepotActe, NumeroActe = acte.Num
        };
        Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente.GetDroitsFromActNum(depot, acte.Num);
        return depot;
    }

    [Fact]
    public void SaleFilingCostsTheDutiesAtTheDepartmentsRatesAndTheCsiOnItsPrices()
    {
        var depot = Depot(200000m, 50000m);
        Assert.Equal("1594 D *1", depot.Droits2008[0].Articlecgi.ToString());
        depot.DepotCalculCoutTotalAuto();
        // For 250,000, 4.5 % is 11,250 and 1.2 % is 3,000. Then 2.37 % of 11,250 is 266.63, which
        // rounds to 267. Adding the 250 CSI gives a total of 14,767.
        Assert.Equal(11250 + 3000 + 267, depot.CoutDuDepot.CoutDroits); // 4.5 % + 1.2 % + 2.37 % of the departmental tax
        Assert.Equal(250, depot.CoutDuDepot.CoutSalaireConservateur);   // 0.1 % of the prices
        Assert.Equal(14767, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculCoutTotalAuto(depot));
    }

    /// <summary>
    /// At 0.1 %, a price of 8,000 gives 8, which is below the floor of 15. An exempt filing gives 0
    /// whatever its price.
    /// </summary>
    [Theory]
    [InlineData(8000, false, 15)]   // the CSI floor
    [InlineData(250000, true, 0)]   // CSI exemption
    public void CsiIsATenthOfAPercentOfThePricesWithItsFloorUnlessExempt(double prix, bool exoneration, double csi)
    {
        var depot = Depot((decimal)prix);
        depot.IsExoCsi = exoneration;
        Assert.Equal(csi, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculCSI(depot));
    }
}
