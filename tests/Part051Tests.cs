/*
 * Checks how the address classes split free-text lines. ControleAdresse finds the street among
 * four lines, cuts it into number, extension, type and name, and sends the other parts to Ligne2
 * or Ligne3_5. BeanControleLigne checks and deduplicates lines, and ControlePays and the accent
 * and punctuation helpers normalise text.
 */
using ZalsaRen.Common.Adresse;
using Xunit;

public class Part051Tests
{
    [Fact]
    public void ControleAdresse_SplitsTheStreet()
    {
        // The extension comes back as one letter, so BIS becomes B. Get_Voie rebuilds the whole
        // street in capitals with the extension written out.
        var ca = new ControleAdresse("12 bis rue de la Paix", "", "", "");
        Assert.Equal("12", ca.Get_NumVoie());
        Assert.Equal("B", ca.Get_Extension());
        Assert.Equal("RUE", ca.Get_TypeVoie());
        Assert.Equal("de la Paix", ca.Get_NomVoie());
        Assert.Equal("12 BIS RUE DE LA PAIX", ca.Get_Voie());
        Assert.Equal("", ca.Get_Ligne2());
    }

    [Fact]
    public void ControleAdresse_MovesEachPartToItsLine()
    {
        // The street is found on the third line. The first line goes to Ligne2 as typed, and the
        // second goes to Ligne3_5 without its accent.
        var ca = new ControleAdresse("Appartement 12", "Résidence les Lilas", "3 ter avenue du Général-de-Gaulle", "");
        Assert.Equal("3", ca.Get_NumVoie());
        Assert.Equal("T", ca.Get_Extension());
        Assert.Equal("AV", ca.Get_TypeVoie());
        // Accents and hyphens of the name come back from the text as typed.
        Assert.Equal("du Général-de-Gaulle", ca.Get_NomVoie());
        Assert.Equal("Appartement 12", ca.Get_Ligne2());
        Assert.Equal("Residence les Lilas", ca.Get_Ligne3_5());
    }

    // Staircase and building words, also street types, stay off the street line when they open a part.
    [Theory]
    [InlineData("Escalier 2", "Résidence les Lilas", "17 rue Royale", "", "17 RUE ROYALE", "Escalier 2", "Residence les Lilas")]
    [InlineData("Bâtiment B", "Les Hauts de Loire", "17 bis boulevard Alexandre Martin", "CS 10021", "17 BIS BOULEVARD ALEXANDRE MARTIN", "LES HAUTS DE LOIRE BATIMENT B CS 10021", "")]
    public void ControleAdresse_KeepsStaircaseAndBuildingOffTheStreet(string l1, string l2, string l3, string l4, string voie, string ligne2, string ligne3_5)
    {
        // In the second case, the building words, the residence and the CS line are merged onto
        // Ligne2 in capitals without accents, which leaves Ligne3_5 empty.
        var ca = new ControleAdresse(l1, l2, l3, l4);
        Assert.Equal(voie, ca.Get_Voie());
        Assert.Equal(ligne2, ca.Get_Ligne2());
        Assert.Equal(ligne3_5, ca.Get_Ligne3_5());
    }

    [Theory]
    [InlineData("12 Grande Rue", "12", "GR", "")]
    [InlineData("5 bd Saint-Michel", "5", "BD", "Saint-Michel")]
    [InlineData("N° 7, impasse des Lilas", "7", "IMP", "des Lilas")]
    [InlineData("12B chemin du Moulin", "12", "CHE", "du Moulin")]
    public void ControleAdresse_ReadsNumbersAndStreetTypes(string ligne, string numero, string type, string nom)
    {
        // Each case shows one rule. "Grande Rue" is a type with no name left, and "bd" is an
        // abbreviation. "N° 7," loses its prefix and comma before the number, and in "12B" the
        // letter glued to the number is split off.
        var ca = new ControleAdresse(ligne, "", "", "");
        Assert.Equal(numero, ca.Get_NumVoie());
        Assert.Equal(type, ca.Get_TypeVoie());
        Assert.Equal(nom, ca.Get_NomVoie());
    }

    [Fact]
    public void ControleAdresse_WithoutStreetTypeEverythingStaysOnLine2()
    {
        var ca = new ControleAdresse("Les Granges", "", "", "");
        // Without a street type, TypeVoie is null and Voie is empty. The text stays on Ligne2,
        // here with its first letter lowered.
        Assert.Null(ca.Get_TypeVoie());
        Assert.Equal("les Granges", ca.Get_Ligne2());
        Assert.Equal("", ca.Get_Voie());
    }

    [Fact]
    public void ControleAdresse_AnUnsplittableNumberGoesBackToLine2()
    {
        var ca = new ControleAdresse("12 14 16 rue Haute", "", "", "");
        // Here TypeVoie is an empty string, not null. The run of numbers cannot be split, so the
        // text goes back to Ligne2.
        Assert.Equal(string.Empty, ca.Get_TypeVoie());
        Assert.Equal("", ca.Get_Voie());
        Assert.Contains("Rue Haute", ca.Get_Ligne2());
    }

    [Fact]
    public void BeanControleLigne_KeepsDuplicatedLinesOnce()
    {
        var bean = new BeanControleLigne();
        bean.setL2("Résidence du Parc");
        bean.setL3("Résidence du Parc");
        bean.setL4("1 rue Neuve");
        bean.setL5("");
        // traitement returns 0 on success. Of the two equal lines, the later one is kept in
        // capitals and L2 is set to null.
        Assert.Equal(0, bean.traitement());
        Assert.Null(bean.getL2());
        Assert.Equal("RESIDENCE DU PARC", bean.getL3());
    }

    [Fact]
    public void BeanControleLigne_ReportsATooLongLine()
    {
        var bean = new BeanControleLigne();
        bean.setL2("Association des amis des anciens propriétaires du domaine");
        bean.setL3("");
        bean.setL4("1 rue Neuve");
        bean.setL5("");
        // A line that is too long gives -1, with the message available from getMsg2.
        Assert.Equal(-1, bean.traitement());
        Assert.NotNull(bean.getMsg2());
    }

    [Theory]
    [InlineData("Côte-d'Ivoire", "COTE D IVOIRE")]
    [InlineData("france.", "FRANCE")]
    [InlineData("", "FRANCE")]
    [InlineData("Atlantide", "Atlantide")]
    public void ControlePays_NormalisesKnownCountries(string saisie, string attendu)
    {
        // Known countries lose their accents, hyphens, apostrophes and any final dot. Empty input
        // gives FRANCE, and an unknown name is returned as typed.
        Assert.Equal(attendu, new ControlePays(saisie).Get_Pays());
    }

    [Fact]
    public void TraitementAdresse_RemovesAccentsAndPunctuation()
    {
        // Hyphens become spaces and accents are removed. In the second call the apostrophe is
        // dropped without a space and ÿ becomes y. Null gives an empty string.
        Assert.Equal("Saint Etienne du Rouvray", TraitementAdresse.EnleverPonctuation("Saint-Étienne-du-Rouvray", 0));
        Assert.Equal("lHay les Roses", TraitementAdresse.EnleverPonctuation("l'Haÿ les Roses", 1));
        Assert.Equal("", TraitementAdresse.EnleverPonctuation(null, 0));
        Assert.Equal("Saint Etienne", Ligne.EnleverAccents("Saint-Étienne"));
    }
}
