/*
 * Tests the demo connector, which answers from bundled data. An XML file in a Demo folder under
 * the configured directory can replace one of its lists. Demo builds a connector from a config
 * directory and credentials, defaulting to demo/demo. The tests cover opening a session and
 * searching titles with paging. They also cover reads, phone lookups, records created in memory,
 * downloads of bundled samples, and uploads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BRINETRO.Interop.DemoConnector;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.Rights;
using BRINETRO.Interop.Domain.norm02;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

public class Part058Tests
{
    private static DemoConnector Demo(string configDir, string user = "demo", string password = "demo")
        => new DemoConnector(new ApplicationConfiguration { Config = configDir }, new LocalConfiguration { LraUserName = user, LraPassword = password }, NullLoggerFactory.Instance);

    private static readonly RequetePaginee Page = new RequetePaginee();

    // The bundled data loads; a session needs a user and a password; searches page the matches.
    [Fact]
    public async Task BundledData_SessionSearchAndRead()
    {
        var demo = Demo(Path.GetTempPath());
        Assert.True(await demo.OpenSession());
        // A null password alone makes OpenSession return false.
        Assert.False(await Demo(Path.GetTempPath(), password: null).OpenSession());

        // Page 1 of size 1 of the vente search holds D1 alone.
        var dossiers = await demo.ChercherDossiers("vente", new RequetePaginee { NumeroPage = 1, TaillePage = 1 });
        Assert.Equal("D1", dossiers.Resultats.Single().id);
        Assert.Equal("NOTAIRE=Me LEROY", dossiers.Resultats.Single().commentaires[0].Value);
        // An empty text matches all three case files; NombreTotal counts three though the page
        // holds two.
        Assert.Equal(3, (await demo.ChercherDossiers("", new RequetePaginee { NumeroPage = 1, TaillePage = 2 })).Pagination.NombreTotal);
        // The text 2024-002 matches only D2.
        Assert.Equal("D2", (await demo.ChercherDossiers("2024-002", Page)).Resultats.Single().id);
        // Person titles match with their case, unlike case-file titles.
        Assert.Empty((await demo.ChercherPersonnes("martin", Page)).Resultats);
        // An empty text lists PM1 first, then PP1 and PP2.
        Assert.Equal(new[] { "PM1", "PP1", "PP2" }, (await demo.ChercherPersonnes("", Page)).Resultats.Select(p => p.id));

        var dossier = await demo.LireDossier("D1");
        Assert.Equal(EnumTypePartie.VENDEUR, dossier.parties[0].type);
        Assert.Equal("A1", (await demo.LireDossierActe("D1", "A1")).id);
        Assert.IsType<PersonnePhysiqueType>(await demo.LirePersonne("PP1"));
        // An unknown person reads as null, while an unknown case file throws
        // InvalidOperationException.
        Assert.Null(await demo.LirePersonne("X"));
        await Assert.ThrowsAsync<InvalidOperationException>(() => demo.LireDossier("X"));
        // ResumeObjet returns the title of a known record and null for an unknown id.
        Assert.Equal("SCI LES TILLEULS", await demo.ResumeObjet(GrantTarget.Personne, "PM1"));
        Assert.Null(await demo.ResumeObjet(GrantTarget.Dossier, "X"));
    }

    // A company answering the number wins over persons; a person's case files are those where it is a party.
    [Fact]
    public async Task Cti_CompanyFirstThenPersons()
    {
        var demo = Demo(Path.GetTempPath());
        // 0478000002 returns only PM1, 0478000001 returns PP2, and 0000 matches nothing.
        Assert.Equal("PM1", (await demo.ChercherPersonnesCti("0478000002", Page)).Resultats.Single().id);
        Assert.Equal("PP2", (await demo.ChercherPersonnesCti("0478000001", Page)).Resultats.Single().id);
        Assert.Empty((await demo.ChercherPersonnesCti("0000", Page)).Resultats);
        // PP2 is a party to D1 and D2, in that order.
        Assert.Equal(new[] { "D1", "D2" }, (await demo.ChercherPersonnesDossiersCti("PP2", Page)).Resultats.Select(d => d.id));
    }

    // A person created with a contact that has no telephone list is passed over by the phone lookup.
    [Fact]
    public async Task Cti_ContactWithoutTelephones()
    {
        var demo = Demo(Path.GetTempPath());
        // The contact has a name but no telephone list; the lookups below still give PP2 and
        // nothing, without throwing.
        await demo.CreerPersonne(new PersonnePhysiqueType { id = "N2", intitule = "ZOLA Emile", contact = new List<ContactType> { new ContactType { nom = "ZOLA" } } });
        Assert.Equal("PP2", (await demo.ChercherPersonnesCti("0478000001", Page)).Resultats.Single().id);
        Assert.Empty((await demo.ChercherPersonnesCti("0000", Page)).Resultats);
    }

    // A file of the Demo folder replaces its bundled list; created records and downloads work in memory.
    [Fact]
    public async Task DemoFolder_ReplacesBundledList()
    {
        var dir = Path.Combine(Path.GetTempPath(), "p058_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "Demo"));
        // Only the persons file is written, so persons come from it while case files stay bundled.
        using (var file = File.Create(Path.Combine(dir, "Demo", "personnesPhysiques.xml")))
            new XmlSerializer(typeof(List<PersonnePhysiqueType>)).Serialize(file, new List<PersonnePhysiqueType> { new PersonnePhysiqueType { id = "Z1", intitule = "ZOLA Emile" } });
        var demo = Demo(dir);
        // PM1 stays because companies are a separate list; the bundled PP1 and PP2 give way to Z1.
        Assert.Equal(new[] { "PM1", "Z1" }, (await demo.ChercherPersonnes("", Page)).Resultats.Select(p => p.id));
        Assert.Equal(3, (await demo.ChercherDossiers("", Page)).Pagination.NombreTotal);

        // CreerPersonne returns the id set in the record, and the new person is found by the next
        // search.
        Assert.Equal("N1", await demo.CreerPersonne(new PersonnePhysiqueType { id = "N1", intitule = "NOUVEAU Luc" }));
        Assert.Equal("N1", (await demo.ChercherPersonnes("NOUVEAU", Page)).Resultats.Single().id);
        Directory.Delete(dir, true);
    }

    // Downloads give the bundled samples (the deed, and the registration statement for any document);
    // an upload is accepted and stored nowhere.
    [Fact]
    public async Task Documents_DownloadTheBundledSamplesAndAcceptUploads()
    {
        var demo = Demo(Path.GetTempPath());
        Assert.True(await demo.OpenSession());
        string resources = AppDomain.CurrentDomain.BaseDirectory;
        // Climbs from the test output folder toward the root until a folder holds the connector's
        // directory, whose Resources contain the sample files.
        while (!Directory.Exists(Path.Combine(resources, "BRINETRO.Interop.DemoConnector")))
            resources = Path.GetDirectoryName(resources.TrimEnd(Path.DirectorySeparatorChar));
        resources = Path.Combine(resources, "BRINETRO.Interop.DemoConnector", "Resources");
        using (var acte = new MemoryStream())
        using (var document = new MemoryStream())
        {
            (await demo.TelechargerDossierActe("D1", "A1")).CopyTo(acte);
            (await demo.TelechargerDossierDocument("D1", "DOC1")).CopyTo(document);
            // The deed download equals demo_acte.pdf byte for byte, and DOC1 equals the
            // registration statement sample.
            Assert.Equal(File.ReadAllBytes(Path.Combine(resources, "demo_acte.pdf")), acte.ToArray());
            Assert.Equal(File.ReadAllBytes(Path.Combine(resources, "inscription_prise_ET_radiée.pdf")), document.ToArray());
        }
        // The upload of three bytes is answered with OK.
        using (var lettre = new MemoryStream(new byte[] { 1, 2, 3 }))
            Assert.Equal("OK", await demo.ChargerDossierDocument("D1", new FichierType { nomFichier = "lettre.txt" }, lettre));
    }
}
