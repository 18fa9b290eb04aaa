/*
 * Runs SignatureConnector against the SignatureServer stub, which Part063Server starts once for
 * the test class on port 18195 and stops when the class is done. Each test opens its own session
 * through Connector, then searches, reads, uploads, downloads and creates records whose ids and
 * values come from the stub's data. The INSEE stub knows only the commune LYON (69382) and the
 * country FRANCE. Any other code in a result was carried through as the stub server sent or
 * received it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.Exceptions;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.SignatureConnector;
using Microsoft.Extensions.Logging.Abstractions;
using Tests.Support;
using Xunit;

public class Part063Server : IDisposable
{
    public const string Url = "http://127.0.0.1:18195/rest/";
    private readonly StubServerProcess _server = new StubServerProcess("SignatureServer", 18195, Url);
    public void Dispose() => _server.Dispose();
}

public class Part063Tests : IClassFixture<Part063Server>
{
    private sealed class Insee : IInseeProvider
    {
        public string CommuneCodeInsee(string nom, string codePostal) => nom == "LYON" ? "69382" : null;
        public string CommuneNomOfficiel(string nom, string codePostal) => nom == "LYON" ? "Lyon" : null;
        public string CodePostalFromCodeInsee(string codeInsee) => null;
        public IInseeCommune CommuneFromCode(string codeInsee) => null;
        public string PaysCodeInseeFromName(string nom) => nom == "FRANCE" ? "99100" : null;
        public string PaysFromCodeInsee(string codeInsee) => null;
    }

    /// <summary>
    /// Default request used where the page settings don't matter to the assertion.
    /// </summary>
    private static readonly RequetePaginee Page = new RequetePaginee();

    private static SignatureConnector Connector(string password, out bool open, string user = "office.jdupont")
    {
        var connector = new SignatureConnector(new ApplicationConfiguration(), new LocalConfiguration { LraUrl = Part063Server.Url, LraUserName = user, LraPassword = password }, NullLoggerFactory.Instance, new Insee());
        // The session is awaited with .Result because the open state leaves through an out
        // parameter, which an async method can't have.
        open = connector.OpenSession().Result;
        return connector;
    }

    // Bad credentials are refused; the office is the part of the user name after its last dot.
    [Fact]
    public async Task OpenSession_RefusesBadCredentials()
    {
        var refused = Connector("wrong", out var open);
        Assert.False(open);
        // A connector whose session failed throws ConfigurationException on a search instead of
        // returning an empty result.
        await Assert.ThrowsAsync<ConfigurationException>(() => refused.ChercherPersonnes("MARTIN", Page));
        var connector = Connector("secret", out open);
        Assert.True(open);
        // For the default user "office.jdupont", the session reports "jdupont".
        Assert.Equal("jdupont", await connector.SessionInfo());
    }

    // Searches of case files, acts, persons and properties, paged in memory.
    [Fact]
    public async Task Chercher_PagesEachKind()
    {
        var connector = Connector("secret", out _);
        // With two files and one per page, page 2 holds only the second file, id "501", while the
        // total still counts both.
        var dossiers = await connector.ChercherDossiers("", new RequetePaginee { NumeroPage = 2, TaillePage = 1 });
        Assert.Equal("501", dossiers.Resultats.Single().id);
        Assert.Equal(2, dossiers.Pagination.NombreTotal);
        Assert.Equal("Acte de vente Vente", (await connector.ChercherActes("vente", Page)).Resultats.Single().intitule);
        Assert.Equal("C1", (await connector.ChercherPersonnes("MARTIN", Page)).Resultats.Single().identifiantMetier);
        Assert.Equal("10", (await connector.ChercherBiens("maison", Page)).Resultats.Single().id);
    }

    // A case file reads with its parties, property, letters, pieces, documents and act; a client with its civil status.
    [Fact]
    public async Task Lire_DossierPersonneBien()
    {
        var connector = Connector("secret", out _);
        var dossier = await connector.LireDossier("500", true, true, false);
        Assert.Equal(EnumTypeDossier.Vente, dossier.type.Single());
        Assert.Equal(new[] { "1", "2" }, dossier.parties.Select(p => p.personne.@ref));
        Assert.Equal("69006", dossier.parties[0].notaire.codeCRPCEN);
        // Only the first three ids are checked, in order, so further documents of the file don't
        // affect the test.
        Assert.Equal(new[] { "800", "900", "1001" }, dossier.document.Take(3).Select(d => d.id));
        Assert.Equal("Acte de vente.docx", dossier.documentActe.Single().version[0].fichier[0].nomFichier);

        var personne = Assert.IsType<PersonnePhysiqueType>(await connector.LirePersonne("1", true));
        Assert.Equal(EnumCivilite.Monsieur, personne.etatCivil.civilite);
        // The birth commune comes back as 69382, the code the INSEE stub gives for LYON.
        Assert.Equal("69382", personne.etatCivil.codeCommuneNaissanceInsee);
        // The first address is parsed into a street form with a Bis complement, and the mobile
        // number is picked out by its type.
        Assert.Equal(EnumComplementNumeroVoie.Bis, ((AdresseTypeVoie)personne.contact[0].adresse[0].Item).extensionNumero);
        Assert.Equal("0601020304", personne.contact[0].telephone.Single(t => t.type == "MOBILE").Value);
        Assert.IsType<PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie>(personne.situationsMatrimoniales.Items.Single());
        Assert.Equal("1002", personne.document.Single().id);
        var single = Assert.IsType<PersonnePhysiqueType>(await connector.LirePersonne("2"));
        // Client 2's address stays a plain text item, and its single marital situation is Inconnu.
        Assert.Equal("Le Moulin", single.contact[0].adresse[0].Item);
        Assert.Equal(EnumSituationMatrimoniale.Inconnu, single.situationsMatrimoniales.Items.Single().type);

        var morale = Assert.IsType<PersonneMoraleType>(await connector.LirePersonne("3"));
        Assert.Equal(EnumSituationRCS.Immatricule, morale.identite.RCS.situationRCS);
        // An unknown property id gives null rather than an error. Property 10's commune code again
        // comes from the stub's LYON entry.
        Assert.Null(await connector.LireBien("99"));
        Assert.Equal("69382", (await connector.LireBien("10")).localisation.adresse.codeCommuneInsee);
    }

    // An upload (checked by MD5 on the server) is found back as the newest document of the day and downloads as sent.
    [Fact]
    public async Task Upload_DownloadAndKinds()
    {
        var connector = Connector("secret", out _);
        // The download asks for the id that the upload returned, and the text must come back
        // unchanged.
        var id = await connector.ChargerPersonneDocument("2", new FichierType { nomFichier = "cni.txt" }, new MemoryStream(Encoding.UTF8.GetBytes("carte d'identité")));
        using (var back = await connector.TelechargerPersonneDocument("2", id))
            Assert.Equal("carte d'identité", new StreamReader(back).ReadToEnd());
        using (var courrier = await connector.TelechargerDossierDocument("500", "800", "courrier"))
            Assert.NotNull(courrier);
        // The third argument names the kind of document: "courrier" finds 800, "piece" finds
        // nothing for it, and an unknown id gives null.
        Assert.Null(await connector.TelechargerDossierDocument("500", "800", "piece"));
        Assert.Null(await connector.TelechargerDossierDocument("500", "424242"));
        // Asking for the act with its annexes throws NotImplementedException; with the default
        // option the act downloads as a PDF.
        await Assert.ThrowsAsync<NotImplementedException>(() => connector.TelechargerDossierActe("500", "700", BRINETRO.Interop.Domain.LraInterfaces.TelechargerActeOption.AvecAnnexes));
        using (var acte = await connector.TelechargerDossierActe("500", "700"))
            Assert.StartsWith("%PDF", new StreamReader(acte).ReadToEnd());
    }

    // A created client comes back with the server's id; the case files of a client come from the interop export.
    [Fact]
    public async Task CreerPersonne_AndCaseFilesOfClient()
    {
        var connector = Connector("secret", out _);
        var id = await connector.CreerPersonne(new PersonnePhysiqueType
        {
            etatCivil = new PersonnePhysiqueTypeEtatCivil { nom = "NOUVEAU", civilite = EnumCivilite.Madame, prenom = new List<PersonnePhysiqueTypeEtatCivilPrenom> { new PersonnePhysiqueTypeEtatCivilPrenom { Value = "Anne" } }, codeCommuneNaissanceInsee = "69381" },
        });
        var created = Assert.IsType<PersonnePhysiqueType>(await connector.LirePersonne(id));
        Assert.Equal(EnumCivilite.Madame, created.etatCivil.civilite);
        // 69381 is unknown to the INSEE stub, so it reaches the record as given and is read back
        // the same.
        Assert.Equal("69381", created.etatCivil.codeCommuneNaissanceInsee);

        var dossiers = await connector.ChercherPersonnesDossiersCti("2", new RequetePaginee { TaillePage = 1 });
        // A page size of one still reports both case files of client 2 in the total, and the file
        // returned carries a "NOTAIRE=69006" comment.
        Assert.Equal(2, dossiers.Pagination.NombreTotal);
        Assert.Contains(dossiers.Resultats.Single().commentaires, c => c.Value == "NOTAIRE=69006");
    }
}
