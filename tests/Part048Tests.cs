using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math;
using Xunit;

public class Part048Tests
{
    private static CollectionCommuneComedec Communes() => CollectionCommuneComedec.LoadFromString(
        "<ArrayOfType_commune><type_commune><insee>69123</insee><departement>69</departement><nom_commune_enrichi>LYON</nom_commune_enrichi>"
        + "<services><service>NOT:VAN</service><service>NOT:VAD</service></services></type_commune>"
        + "<type_commune><insee>42218</insee><departement>42</departement><ancien_nom_commune_enrichi>SAINT-ETIENNE</ancien_nom_commune_enrichi>"
        + "<nom_commune_enrichi>SAINT-ÉTIENNE-MÉTROPOLE</nom_commune_enrichi><services><service>NOT:VAM</service></services></type_commune></ArrayOfType_commune>");

    [Fact]
    public void CommuneIsFoundInItsDepartmentUnderItsFormerOrCurrentName()
    {
        CollectionCommuneComedec communes = Communes();
        Assert.Equal("42218", communes.Find(communes, null, "Saint Etienne", "42").CodeInsee);
        Assert.Equal("42218", communes.Find(communes, null, "Saint-Étienne-Métropole", "42").CodeInsee);
        Assert.Null(communes.Find(communes, null, "Lyon", "69001"));
    }

    [Fact]
    public void ActsACommuneTakesComeFromItsServices()
    {
        CollectionCommuneComedec communes = Communes();
        Assert.True(communes[0].ActeNaissance && communes[0].ActeDeces && !communes[0].ActeMariage);
        Assert.True(communes[1].ActeMariage && !communes[1].ActeNaissance);
        Assert.Empty(CollectionCommuneComedec.LoadFromString("<pas une liste/>"));
    }

    [Theory]
    [InlineData("12.495", "13")]
    [InlineData("12.494", "12")]
    [InlineData("-2.5", "-3")]
    public void CapitalGainAmountsAreRoundedToTheCentThenToTheEuroAwayFromZero(string valeur, string arrondi)
    {
        var culture = System.Globalization.CultureInfo.InvariantCulture;
        Assert.Equal(decimal.Parse(arrondi, culture), ArrondiPVI.Round(decimal.Parse(valeur, culture)));
    }
}
