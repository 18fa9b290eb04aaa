/*
 * Checks two mappings of ObnodexConnector that run without its database. The first splits an
 * address line into number, complement, street type and street name. The second turns a
 * marital-history row into a situation seen from one of the row's two parties. Each test builds
 * its connectors through Connector, which uses a stub INSEE provider whose only non-null answer
 * marks the place names the connector passes through it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.ObnodexConnector;
using Microsoft.Extensions.Logging.Abstractions;
using VelveRel.Obnodex.Models;
using Xunit;

// The Obnodex database (SQL Server, found through Xpertwin.ini on Windows) can't run here.
public class Part060Tests
{
    /// <summary>
    /// Only CommuneNomOfficiel answers, putting "Commune de " before the name. A result such as
    /// "Commune de LYON" therefore shows that the connector resolved that field through the
    /// provider.
    /// </summary>
    private sealed class Insee : IInseeProvider
    {
        public string CommuneCodeInsee(string nom, string codePostal) => null;
        public string CommuneNomOfficiel(string nom, string codePostal) => nom == null ? null : "Commune de " + nom;
        public string CodePostalFromCodeInsee(string codeInsee) => null;
        public IInseeCommune CommuneFromCode(string codeInsee) => null;
        public string PaysCodeInseeFromName(string nom) => null;
        public string PaysFromCodeInsee(string codeInsee) => null;
    }

    private static ObnodexConnector Connector() => new ObnodexConnector(new LocalConfiguration { LraUserName = "ADM", LraPassword = "x" }, NullLoggerFactory.Instance, new Insee());

    // An address line gives number, complement, street type and street name.
    [Theory]
    [InlineData("12 rue Victor Hugo", "12", EnumComplementNumeroVoie.NonRenseigne, "rue", "Victor Hugo")]
    [InlineData("12 bis avenue de la Gare", "12", EnumComplementNumeroVoie.Bis, "avenue", "de la Gare")]
    [InlineData("chemin des Vignes", null, EnumComplementNumeroVoie.NonRenseigne, "chemin", "des Vignes")]
    public void ParseAdresse1_SplitsTheLine(string line, string numero, EnumComplementNumeroVoie extension, string typeVoie, string voie)
    {
        var parsed = Connector().ParseAdresse1(line);
        Assert.Equal(numero, parsed.numero);
        Assert.Equal(extension, parsed.extensionNumero);
        Assert.Equal(typeVoie, parsed.typeVoie);
        Assert.Equal(voie, parsed.voie);
        // A line of blanks gives null rather than a result with empty parts.
        Assert.Null(Connector().ParseAdresse1("  "));
    }

    // A marital row maps by its situation; the spouse is the other party of the row.
    [Fact]
    public void MapSituation_ByCode()
    {
        var connector = Connector();
        var row = new HISTORIQUE_MARITAL { CDCLI = 1, CMP_CDCLI = 2, LMSITM = "M", LMRGM = "B", LMCMMA = "LYON", LMPRH = "martin", LMNMH = "Jean Paul", LMPRF = "durand", LMNMF = "Marie", CiviliteConjoint = "Mme" };
        // Read as party "1" (the row's CDCLI), the spouse is CMP_CDCLI, named from LMPRF and LMNMF
        // with the surname upper-cased. Code "B" is expected to give communauteLegale and no
        // divorce in progress.
        var marie = Assert.IsType<PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie>(connector.MapSituation(row, "1", false));
        Assert.Equal("2", marie.conjoint.personnePhysique.@ref);
        Assert.Equal("DURAND", marie.conjoint.nom);
        Assert.Equal(EnumCivilite.Madame, marie.conjoint.civilite);
        Assert.Equal(EnumRegimeMatrimonial.communauteLegale, marie.regimeMatrimonial);
        Assert.Equal(EnumOuiNon.Non, marie.divorceEnCours);
        Assert.Equal("Commune de LYON", marie.localiteMariage);
        var autre = (PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie)connector.MapSituation(row, "2", false);
        Assert.Equal("1", autre.conjoint.personnePhysique.@ref);
        Assert.Equal("MARTIN", autre.conjoint.nom);
        // Read as party "2", the spouse becomes CDCLI, named from LMPRH. Of "Jean Paul" only the
        // first word is kept.
        Assert.Equal("Jean", autre.conjoint.prenom.Single().Value);

        row.LMSITM = "V";
        Assert.IsType<PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeVeuvage>(connector.MapSituation(row, "1", false));
        // With the last argument set to true, a "V" row comes back as married instead of widowed.
        Assert.IsType<PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie>(connector.MapSituation(row, "1", true));
        row.LMSITM = "D";
        Assert.Equal("Commune de LYON", Assert.IsType<PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce>(connector.MapSituation(row, "1", false)).lieuDivorce.detailLieuDivorce);
        row.LMSITM = "X";
        Assert.Equal(EnumSituationMatrimoniale.CELIBATAIRE, connector.MapSituation(row, "1", false).type);
        // An unknown code and a null row both fall back to a single person.
        Assert.Equal(EnumSituationMatrimoniale.CELIBATAIRE, connector.MapSituation(null, "1", false).type);
    }
}
