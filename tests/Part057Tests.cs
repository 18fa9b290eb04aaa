using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BRINETRO.Interop.AuthenticConnector;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.Exceptions;
using BRINETRO.Interop.Domain.norm02;
using Microsoft.Extensions.Logging.Abstractions;
using Tests.Support;
using Xunit;

public class Part057Server : IDisposable
{
    public const string Url = "http://127.0.0.1:18194/api/";
    /// <summary>
    /// Started when the fixture is built and stopped by its Dispose; its port and URL must agree
    /// with Url, which every connector here uses.
    /// </summary>
    private readonly StubServerProcess _server = new StubServerProcess("AuthenticServer", 18194, Url);
    public void Dispose() => _server.Dispose();
}

public class Part057Tests : IClassFixture<Part057Server>
{
    /// <summary>
    /// Answers only for LYON (INSEE 69382, postal code 69002) and FRANCE (99100). Other input gives
    /// null, except that CommuneNomOfficiel echoes the name; CommuneFromCode returns null for every
    /// code.
    /// </summary>
    private sealed class Insee : IInseeProvider
    {
        public string CommuneCodeInsee(string nom, string codePostal) => nom == "LYON" ? "69382" : null;
        public string CommuneNomOfficiel(string nom, string codePostal) => nom == "LYON" ? "Lyon" : nom;
        public string CodePostalFromCodeInsee(string codeInsee) => codeInsee == "69382" ? "69002" : null;
        public IInseeCommune CommuneFromCode(string codeInsee) => null;
        public string PaysCodeInseeFromName(string nom) => nom == "FRANCE" ? "99100" : null;
        public string PaysFromCodeInsee(string codeInsee) => codeInsee == "99100" ? "FRANCE" : null;
    }

    private static AuthenticConnector Connector(string password, out bool open)
    {
        // Logging goes to NullLoggerFactory; the password is the only value the tests vary.
        var connector = new AuthenticConnector(new ApplicationConfiguration(), new LocalConfiguration { LraUrl = Part057Server.Url, LraUserName = "notaire", LraPassword = password }, NullLoggerFactory.Instance, new Insee());
        // .Result blocks until the session attempt ends, which lets the out parameter carry the
        // outcome back to async tests.
        open = connector.OpenSession().Result;
        return connector;
    }

    /// <summary>
    /// A default page request, reused by the searches that don't check paging.
    /// </summary>
    private static readonly RequetePaginee Page = new RequetePaginee();

    // Bad credentials are refused; without a session every call says the configuration is wrong.
    [Fact]
    public async Task OpenSession_RefusesBadPassword()
    {
        var refused = Connector("wrong", out var open);
        Assert.False(open);
        Assert.False(refused.IsSessionOpen);
        // Without a session, the search throws ConfigurationException instead of returning
        // results.
        await Assert.ThrowsAsync<ConfigurationException>(() => refused.ChercherDossiers("VTE", Page));
        // A new connector with the right password opens, so the earlier refusal came from the
        // password alone.
        Connector("secret", out open);
        Assert.True(open);
    }

    // The server and the office come from the Authentic client's settings of the machine; without them nothing is changed.
    [Fact]
    public async Task ForceInitialize_ReadsTheMachineSettings()
    {
        var config = new LocalConfiguration { LraUrl = "ancien" };
        var connector = new AuthenticConnector(new ApplicationConfiguration(), config, NullLoggerFactory.Instance, new Insee());
        // The machine's own settings, if any, are put back afterwards.
        Dictionary<string, object> machine = null;
        // Saves the existing values as name/value pairs, or null if the key is missing, before the
        // key is deleted.
        using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(VelveRel.Authentic.WSAuthentic.RegistryKey))
            machine = key?.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
        // The false argument means no error when the key is absent.
        Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(VelveRel.Authentic.WSAuthentic.RegistryKey, false);
        // With no key, ForceInitialize returns false and LraUrl stays ancien.
        Assert.False(connector.ForceInitialize());
        Assert.Equal("ancien", config.LraUrl);
        using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(VelveRel.Authentic.WSAuthentic.RegistryKey))
        {
            key.SetValue("Server", Part057Server.Url);
            key.SetValue("Crpcen", "69006");
        }
        try
        {
            Assert.True(connector.ForceInitialize());
            Assert.Equal(Part057Server.Url, config.LraUrl);
            // SessionInfo returns the Crpcen value written above, 69006.
            Assert.Equal("69006", await connector.SessionInfo());
        }
        finally
        {
            // Deletes the key even when an assertion failed. Only a key that existed before is
            // recreated, with its saved values.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(VelveRel.Authentic.WSAuthentic.RegistryKey, false);
            if (machine != null)
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(VelveRel.Authentic.WSAuthentic.RegistryKey))
                    foreach (var valeur in machine) key.SetValue(valeur.Key, valeur.Value);
        }
    }

    // A case file gives one row a sub-file, "dossier!numero"; " — NN" keeps sub-file NN only; pages are one-based.
    [Fact]
    public async Task ChercherDossiers_RowsPerSubFileWithPaging()
    {
        var connector = Connector("secret", out _);
        var all = await connector.ChercherDossiers("VTE", Page);
        // Case file 4521 has two sub-files, so it gives two rows, 4521!1 and 4521!2.
        Assert.Equal(new[] { "4521!1", "4521!2" }, all.Resultats.Select(f => f.id));
        Assert.Contains(all.Resultats[0].commentaires, c => c.Value == "NOTAIRE=JL");
        // Page 2 of size 1 holds only the second row, while NombreTotal still counts both.
        var second = await connector.ChercherDossiers("VTE", new RequetePaginee { NumeroPage = 2, TaillePage = 1 });
        Assert.Equal("4521!2", second.Resultats.Single().id);
        Assert.Equal(2, second.Pagination.NombreTotal);
        var filtered = await connector.ChercherDossiers("VTE — 02", Page);
        Assert.Empty(filtered.Resultats);
        var personnes = await connector.ChercherPersonnes("DURAND", Page);
        Assert.Equal("3", personnes.Resultats.Single().id);
    }

    // A case file reads with its seller (class 1), its buyer, the seller's spouse, its property and its documents.
    [Fact]
    public async Task LireDossier_MapsPartiesBiensAndDocuments()
    {
        var connector = Connector("secret", out _);
        var dossier = await connector.LireDossier("4521!1", true, true, false);
        Assert.Equal("2024001", dossier.identifiantMetier);
        Assert.Equal(EnumTypeDossier.VEN, dossier.type.Single());
        // Parties come as seller 1, buyer 3, then person 2, typed as a seller too.
        Assert.Equal(new[] { "1:VENDEUR", "3:ACQUEREUR", "2:VENDEUR" }, dossier.parties.Select(p => p.personne.@ref + ":" + (p.type == EnumTypePartie.VENDEUR ? "VENDEUR" : "ACQUEREUR")));
        Assert.Equal("10", dossier.biens.Single().@ref);
        // Documents of the case file and documents of the deed are read into separate lists.
        Assert.Equal("Etat hypothecaire.pdf", dossier.document.Single().intitule);
        Assert.Equal("Vente.docx", dossier.documentActe.Single().intitule);

        var associations = await connector.LireDossierAssociations("4521!1");
        // The associations of the same sub-file hold no documents.
        Assert.Empty(associations.document);
    }

    // A married person reads with the marriage, the spouse, the legal regime and the phones without spaces.
    [Fact]
    public async Task LirePersonne_MapsMarriageAndContact()
    {
        var connector = Connector("secret", out _);
        var personne = Assert.IsType<PersonnePhysiqueType>(await connector.LirePersonne("1"));
        Assert.Equal(EnumCivilite.M, personne.etatCivil.civilite);
        Assert.Equal(new[] { "Jean", "Paul", "Louis" }, personne.etatCivil.prenom.Select(p => p.Value));
        // The one matrimonial item is the married subtype, holding the regime, the contract flag
        // and the spouse reference.
        var mariage = Assert.IsType<PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie>(personne.situationsMatrimoniales.Items.Single());
        Assert.Equal(EnumRegimeMatrimonial.LEGAL, mariage.regimeMatrimonial);
        Assert.Equal(EnumOuiNon.Non, mariage.contratMariage);
        Assert.Equal("2", mariage.conjoint.personnePhysique.@ref);
        Assert.Equal("0601020304", personne.contact.Single().telephone.Single(t => t.type == "MOBILE").Value);
        // Items[1] of the address is the country code, 99100, which the Insee class gives for
        // FRANCE.
        Assert.Equal("99100", personne.contact.Single().adresse.Single().Items[1]);

        // Id 50 reads as a legal person; an unknown id returns null instead of throwing.
        Assert.IsType<PersonneMoraleType>(await connector.LirePersonne("50"));
        Assert.Null(await connector.LirePersonne("999"));
        Assert.Equal("Maison rue de la République", (await connector.LireBien("10")).intitule);
    }

    // A married, divorced or widowed person without a marriage record reads with the state alone.
    [Theory]
    [InlineData("4", EnumSituationMatrimoniale.Marie)]
    [InlineData("5", EnumSituationMatrimoniale.Divorce)]
    [InlineData("6", EnumSituationMatrimoniale.Veuvage)]
    public async Task LirePersonne_WithoutMarriageRecord(string id, EnumSituationMatrimoniale etat)
    {
        var connector = Connector("secret", out _);
        var personne = Assert.IsType<PersonnePhysiqueType>(await connector.LirePersonne(id));
        var situation = personne.situationsMatrimoniales.Items.Single();
        Assert.Equal(etat, situation.type);
        // Without a marriage record, the state is set and the start stays null.
        Assert.Null(situation.debut);
    }

    // A file uploaded to a sub-file downloads back as sent; a created person can be found.
    [Fact]
    public async Task Upload_Download_AndCreerPersonne()
    {
        var connector = Connector("secret", out _);
        // The returned id is the one the download below uses.
        var id = await connector.ChargerDossierDocument("4521!1", new FichierType { nomFichier = "note.txt" }, new MemoryStream(Encoding.UTF8.GetBytes("contenu envoyé")));
        using (var back = await connector.TelechargerDossierDocument("4521!1", id))
            Assert.Equal("contenu envoyé", new StreamReader(back).ReadToEnd());
        // An unknown document id downloads as null.
        Assert.Null(await connector.TelechargerDossierDocument("4521!1", "9999"));

        var created = await connector.CreerPersonne(new PersonnePhysiqueType
        {
            etatCivil = new PersonnePhysiqueTypeEtatCivil { nom = "NOUVEAU", prenom = new List<PersonnePhysiqueTypeEtatCivilPrenom> { new PersonnePhysiqueTypeEtatCivilPrenom { Value = "Luc" }, new PersonnePhysiqueTypeEtatCivilPrenom { Value = "Marc" } } },
            contact = new List<ContactType> { new ContactType { adresse = new List<AdresseType>(), email = new List<ContactTypeEmail>(), telephone = new List<ContactTypeTelephone> { new ContactTypeTelephone { type = "MOBILE", Value = "0799999999" } } } },
        });
        // The national number 0799999999 given at creation is found under its international form
        // +33799999999, and the id matches the one CreerPersonne returned.
        Assert.Equal(created, (await connector.ChercherPersonnesCti("+33799999999", Page)).Resultats.Single().id);
    }

    // The caller's number is looked up in its international and national forms; the person's case files follow.
    [Fact]
    public async Task Cti_FindsPersonAndCaseFiles()
    {
        var connector = Connector("secret", out _);
        var found = await connector.ChercherPersonnesCti("+33478000001", Page);
        Assert.Equal("3", found.Resultats.Single().id);
        var dossiers = await connector.ChercherPersonnesDossiersCti("3", Page);
        // The case files of person 3 come in the order 4522!1, then 4521!1.
        Assert.Equal(new[] { "4522!1", "4521!1" }, dossiers.Resultats.Select(d => d.id));
        // The id x is rejected with ArgumentException.
        await Assert.ThrowsAsync<ArgumentException>(() => connector.ChercherPersonnesDossiersCti("x", Page));
    }
}
