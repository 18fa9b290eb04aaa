using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Xunit;

// Part 048's costs of filings: mortgage registration (tax, registrar's fee, floors) and release (full or simplified).
public class Part048CoutsTests
{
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
        Assert.Equal(taxe + salaire, InscriptionHypothecaire.CalculCoutTotalAuto(inscription));
        Assert.Equal(taxe, inscription.CoutInscription.CoutHypotheques);
        Assert.Equal(salaire, inscription.CoutInscription.CoutSalaireConservateur);
    }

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
        decimal acte = Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.Acte), autre = acte + 100000;
        Calcul(acte, 1200m, 100m, 50m);
        Calcul(acte, 800.5m, 0m, 0m);
        Calcul(autre, 999m, 9m, 9m);

        Assert.Equal(2000.5, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculDesDroits(acte));
        Assert.Equal(100, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculCoutAbattement(acte));
        Assert.Equal(50, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculTaxeIdf(acte));
        Assert.Equal(0, Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculDesDroits(autre + 1));
    }
}
