using System;
using System.Linq;
using Microsoft.Extensions.Logging.Abstractions;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.Domain.Auto;
using VelveRel.Inot.InotConfiguration;
using Xunit;

// The office database (SQL Server) can't run here: these tests map the stored extension records
// (tObjectExtension.oexValue) to business objects in memory, as AutoMapperHelper does after its query.
[Collection("dbINOTHelper demo mode")]
public class Part068Tests
{
    private static AutoMapperHelper Mapper() => new AutoMapperHelper(NullLoggerFactory.Instance);

    // A stored list value ("§" between items, "|" between fields keyed by their letter) fills the list.
    [Fact]
    public void DoMapExtension_FillsAListOfItems()
    {
        var eDoc = new eDocument();
        Mapper().DoMapExtension(eDoc.Relances_Liste, 7, "|A2024-03-01|B2024-03-15|§|A2024-04-02|§", 42);
        Assert.Equal(42, eDoc.Relances_Liste.OexObjId);
        Assert.Equal(7u, eDoc.Relances_Liste.OexId);
        Assert.Equal(2, eDoc.Relances_Liste.Value.Count);
        Assert.Equal(new DateTime(2024, 3, 1), eDoc.Relances_Liste.Value[0].Relance_a_faire_EXT);
        Assert.Equal(new DateTime(2024, 3, 15), eDoc.Relances_Liste.Value[0].Relance_EXT);
        Assert.Null(eDoc.Relances_Liste.Value[1].Relance_EXT);
        Assert.Equal(42, eDoc.Relances_Liste.Value[1].ObjectExtensionObjId);
    }

    // A single extension maps its fields; a code the enum doesn't name reads as Unmanaged.
    [Fact]
    public void DoMapExtension_FillsOneExtension_UnknownCodesAreUnmanaged()
    {
        var dossier = new Dossier();
        Mapper().DoMapExtension(dossier.Statistiques, 3, "|A65|", 10);
        Assert.Equal(10, dossier.Statistiques.Value.ObjectExtensionObjId);
        Assert.Equal(Statistiques.Code_analyse_CANAEnum.Unmanaged, dossier.Statistiques.Value.Code_analyse);
        Assert.Null(dossier.Statistiques.Value.Renseignement_1);
    }

    // Each stored objBOId picks its most derived business object type.
    [Fact]
    public void CacheType_FindsTheTypeOfEachBoid()
    {
        var types = AutoMapperHelper.CacheType;
        Assert.Equal(typeof(Dossier), types[Dossier.BOID]);
        Assert.Equal(typeof(Courrier), types[Courrier.BOID]);
        Assert.Equal(typeof(eDocument), types[eDocument.BOID]);
        Assert.DoesNotContain(types.Values, t => t.BaseType == typeof(BaseBo));
    }

    // A postal value "zip&nbsp;city|spfzip&nbsp;spf" splits into its four parts.
    [Fact]
    public void ZipEntry_SplitsCityAndSpf()
    {
        var zip = new ZipEntry("69001&nbsp;LYON|69003&nbsp;LYON 3");
        Assert.Equal(("69001", "LYON", "69003", "LYON 3"), (zip.CityZip, zip.CityName, zip.SpfZip, zip.SpfName));
    }

    // The searched text becomes a full-text condition: each word a required prefix, in upper case.
    [Theory]
    [InlineData("martin dup", "\"MARTIN*\" AND \"DUP*\"")]
    [InlineData("  \"Le*Roux\"  ", "\"LE*\" AND \"ROUX*\"")]
    [InlineData(null, "")]
    public void ExplodeSearchForFullText_PrefixTermsAllRequired(string search, string expected)
    {
        Assert.Equal(expected, dbINOTHelper.ExplodeSearchForFullText(search));
    }

    // In demo mode the searches answer from the samples (the office's server, SQL Server, can't run here).
    [Fact]
    public void Searches_DemoSamples()
    {
        var helper = new dbINOTHelper(NullLoggerFactory.Instance);
        try
        {
            dbINOTHelper.IsDemo = true;
            var folders = helper.GetFoldersData("vente", out var total);
            Assert.Equal(1, total);
            Assert.Equal("20241647", folders.Single().Numero);
            Assert.Equal(new[] { "PB" }, helper.GetUsersData("PB").Select(u => u.Numero));
            Assert.True(helper.GetUsersData("PB").Single().Notaire);
            Assert.Equal(3, helper.GetUsersData(null).Count());
            Assert.All(helper.GetDeedsData("COMPROMIS"), d => Assert.Contains("COMPROMIS", d.Nom));
        }
        finally
        {
            dbINOTHelper.IsDemo = false;
        }
    }

    // The second (Draveza) model: a letter maps to its tDocument columns through the mapper chain
    // (document, formality, letter), with its own BOID, its state's code and SQL-quoted text.
    [Fact]
    public void Draveza_CourrierMapsToItsDocumentRecord()
    {
        var courrier = new VelveRel.Draveza.Domain.Documents.DocumentCourrier
        {
            Intitule = "Lettre d'envoi",
            DateRelance = new DateTime(2024, 5, 2),
            Etat = VelveRel.Draveza.DravezaConfiguration.Values.EtatObjet.ENVOYE
        };
        var fields = new VelveRel.Draveza.DataMapping.Documents.DocumentCourrierDatabaseMapper<VelveRel.Draveza.Domain.Documents.DocumentCourrier>()
            .GetSqlFieldsNamesAndValues(courrier);
        Assert.Equal("N'MAIL'", fields["docBOId"]);
        Assert.Equal("N'Lettre d''envoi'", fields["docTITL"]);
        Assert.Equal("30010", fields["docSTAD"]);
        Assert.Equal("NULL", fields["docDDES"]);
        Assert.Equal("N'2024-05-02T00:00:00'", fields["docDREL"]);
    }

    // A document's model name (docMODI) and its bible (docBIBI) are two columns, each written from its own value.
    [Fact]
    public void Draveza_DocumentWritesModelAndBibleApart()
    {
        var courrier = new VelveRel.Draveza.Domain.Documents.DocumentCourrier { NomModeleBible = "Lettre type", NomBible = "12" };
        var fields = new VelveRel.Draveza.DataMapping.Documents.DocumentCourrierDatabaseMapper<VelveRel.Draveza.Domain.Documents.DocumentCourrier>()
            .GetSqlFieldsNamesAndValues(courrier);
        Assert.Equal(("N'Lettre type'", "N'12'"), (fields["docMODI"], fields["docBIBI"]));
    }

    // A person's record holds its name, written as Unicode text.
    [Fact]
    public void Draveza_PersonWritesItsName()
    {
        var personne = new VelveRel.Draveza.Domain.Person.PersonPhy { Nom = "Łukasiewicz", Prenom = "Anna" };
        var fields = new VelveRel.Draveza.DataMapping.Personnes.PersonnePhysiqueDatabaseMapper().GetSqlFieldsNamesAndValues(personne);
        Assert.Equal("N'Łukasiewicz'", fields["perNAMP"]);
    }

    // A user kept in an extension (its id as text) reads as the user's id and name.
    [Fact]
    public void DoMapExtension_ReadsAUser()
    {
        var users = VelveRel.ApiBase.TranslationCache.UserTranslationCache;
        try
        {
            VelveRel.ApiBase.TranslationCache.UserTranslationCache = new System.Collections.Generic.Dictionary<int, string> { { 1001, "Pierre BERNARD" } };
            var dates = new ExtendedBo<Dates_peremptions>();
            Mapper().DoMapExtension(dates, 1, "|D1001|", 5);
            Assert.Equal(new System.Collections.Generic.KeyValuePair<int, string>(1001, "Pierre BERNARD"), dates.Value.Notaire);
        }
        finally
        {
            VelveRel.ApiBase.TranslationCache.UserTranslationCache = users;
        }
    }

    // A building file's address lists its cadastral parcels inside <cadastres>; a settings line keeps a value holding "=".
    [Fact]
    public void Files_BuildingParcelsAndSettings()
    {
        var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p068_" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(dir);
        try
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "17.xml"), "<immeuble><adresses><adresse voie=\"de la Gare\" localite=\"ORLEANS\"><cadastres gerer_en_m_carre=\"0\">" +
                "<cadastre section=\"AB\" numero=\"123\" /><cadastre section=\"AB\" numero=\"124\" /></cadastres></adresse></adresses></immeuble>");
            var immeuble = new VelveRel.Inot.Services.ImmeubleFileService(NullLoggerFactory.Instance, dir).GetImmeubleFromfile(17);
            Assert.Equal(new[] { "AB 123", "AB 124" }, immeuble.Adresses.Single().Cadastres.Select(c => c.section + " " + c.numero));

            var settings = System.IO.Path.Combine(dir, "Constants.Properties.Etude");
            System.IO.File.WriteAllText(settings, "WebServiceSiteAddress=https://inot.example/ws?etude=75001\n");
            Assert.Equal("https://inot.example/ws?etude=75001", VelveRel.Tools.KeyValueFileHelper.LoadKeyValuefile(settings)["WebServiceSiteAddress"]);
        }
        finally
        {
            System.IO.Directory.Delete(dir, true);
        }
    }

}
