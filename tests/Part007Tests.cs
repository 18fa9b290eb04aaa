/*
 * Covers the response classes that turn a back-office reply (status code, content type, JSON body)
 * into typed results, errors and rule lists, and the local caches several of them fill on success.
 * A real send is made to a one-request HttpListener on a free local port, checking the path,
 * header and converted body. The converters between local enums or data and their REST values are
 * checked at the end, one state list as a full round trip. Cache keys and the shared base address
 * are static, so keys come from GUIDs and the address is always restored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Autres;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Services.APIRest.Service;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;
using Xunit;
using Local = Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;
using Rest = Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

/// <summary>
/// The typed responses are read from back-office replies built here (status and JSON body); the client's
/// sending is checked against a one-reply HTTP listener of the test.
/// </summary>
public class Part007Tests
{
    /// <summary>
    /// Shared context for sends and conversions: the code "WN" is expected in the X-LRA header,
    /// "8.2" as VersionLRA, and the Test environment is sent as "Recette".
    /// </summary>
    private static readonly MinutierContext Contexte = new MinutierContext(new Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", null, null, true), Environnement.Test);

    /// <summary>
    /// Builds the reply object a send would return, with the status name as description and a JSON
    /// content type, so a response class can be tested with no network.
    /// </summary>
    private static T Reponse<T>(HttpStatusCode statut, string json) where T : Ralbenex.GALRONEX.Services.APIRest.Model.ReponseServiceOperation, new()
        => new T { StatusCode = statut, StatusDescription = statut.ToString(), HttpMessage = json, ContentType = "application/json" };

    /// <summary>
    /// Ten hex characters make cache keys unique per call, so a test reads back only the entries it
    /// filled itself.
    /// </summary>
    private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 10);

    [Fact]
    public void Deeds_StateSearchAndConformity()
    {
        // The body's Etat text is parsed into the REST RapportEtat value.
        var etat = new GetEtatActeResponse(Reponse<Refs.GetEtatActe.ReponseService>(HttpStatusCode.OK, "{\"Etat\":\"Securise\"}"));
        Assert.False(etat.HasErreur);
        Assert.Equal(Rest.RapportEtat.Securise, etat.EtatMicen);

        var recherche = new RechercherActeResponse(Reponse<Refs.RechercherActe.ReponseService>(HttpStatusCode.OK,
            "{\"Content\":[{\"ChronoMicen\":\"M-1\",\"Libelle\":\"Vente\",\"DateSignature\":\"01/02/2026\"}]}"));
        Assert.Equal("Vente", recherche.Actes.Single().Libelle);
        // With HttpStatusCode404meansNoValues set, a 404 is not an error: HasErreur stays false
        // and Actes is null rather than an empty list.
        var aucun = new Refs.RechercherActe.ReponseService { StatusCode = HttpStatusCode.NotFound, HttpStatusCode404meansNoValues = true, HttpMessage = "{\"Message\":\"Aucun acte\"}" };
        var vide = new RechercherActeResponse(aucun);
        Assert.False(vide.HasErreur);
        Assert.Null(vide.Actes);

        // A 422 carrying rules is a business error with no ChronoMicen; only rule errors whose
        // Statut is not OK reach the message, so G's error is left out.
        var refus = new SignerActeResponse(Reponse<Refs.SignerActe.ReponseService>((HttpStatusCode)422,
            "{\"Message\":\"Acte non conforme\",\"Regles\":[{\"Code\":\"F\",\"Statut\":\"OutOfSync\",\"Erreurs\":[\"Le flux est vide.\"]},{\"Code\":\"G\",\"Statut\":\"OK\",\"Erreurs\":[\"ignorée\"]}]}"));
        Assert.True(refus.HasErreurMetier);
        Assert.Null(refus.ChronoMicen);
        // Worked example: "Acte non conforme" plus ". ", a newline, then one "- " line per kept
        // error, here only "Le flux est vide.".
        Assert.Equal("Acte non conforme. " + Environment.NewLine + "- Le flux est vide.", refus.ReponseMessageStructure.Message);
    }

    [Fact]
    public void Deeds_PrevalidationSplitsRulesAndDecodesTheFlux()
    {
        // The Flux field is the UTF-8 text in base64, and FluxDecode is expected to give the text
        // back.
        string flux = Convert.ToBase64String(Encoding.UTF8.GetBytes("<acte/>"));
        var ok = new PrevaliderActeResponse(Reponse<Refs.PrevaliderActe.ReponseService>(HttpStatusCode.OK,
            "{\"Statut\":true,\"Flux\":\"" + flux + "\",\"Regles\":[{\"Code\":\"A\",\"Statut\":\"OK\"},{\"Code\":\"B\",\"Statut\":\"SKIPPED\"}]}"));
        Assert.False(ok.HasErreur);
        Assert.Equal("<acte/>", ok.FluxDecode);
        Assert.Single(ok.ReglesOK);
        Assert.Single(ok.ReglesSKIPPED);

        var ko = new PrevaliderActeResponse(Reponse<Refs.PrevaliderActe.ReponseService>(HttpStatusCode.OK,
            "{\"Statut\":false,\"Flux\":\"" + flux + "\",\"Regles\":[{\"Code\":\"A\",\"Statut\":\"KO\"}]}"));
        // A single KO rule is enough for ErreurMetier to report that the prevalidation rules are
        // not met.
        Assert.Contains("règles de prévalidations ne sont pas respectées", ko.ErreurMetier);
        Assert.Single(ko.ReglesKO);

        // The report's Statut is not used for MICEN: without a KO rule the deed passes.
        var sansStatut = new PrevaliderActeResponse(Reponse<Refs.PrevaliderActe.ReponseService>(HttpStatusCode.OK,
            "{\"Statut\":false,\"Flux\":\"" + flux + "\",\"Regles\":[{\"Code\":\"A\",\"Statut\":\"OK\"}]}"));
        Assert.False(sansStatut.HasErreur);
        Assert.Equal("<acte/>", sansStatut.FluxDecode);
    }

    [Fact]
    public void RemoteSessions_StatesAndList()
    {
        // The REST state "ACloturer" maps to the local ACloture; names differ on each side.
        var etat = new GetEtatSeanceSignatureResponse(Reponse<Refs.GetEtatSeanceADistance.ReponseService>(HttpStatusCode.OK, "{\"Etat\":\"ACloturer\"}"));
        Assert.Equal(EtatSeanceSignatureADistance.ACloture, etat.EtatSeance);
        // A 404 on a session state means the session does not exist, and the body's Message
        // becomes ErreurMetier.
        var inconnue = new GetEtatSeanceSignatureResponse(Reponse<Refs.GetEtatSeanceADistance.ReponseService>(HttpStatusCode.NotFound, "{\"Message\":\"La séance n'existe pas.\"}"));
        Assert.Equal(EtatSeanceSignatureADistance.Inexistante, inconnue.EtatSeance);
        Assert.Equal("La séance n'existe pas.", inconnue.ErreurMetier);

        // A refused start has no session id: the back office's message is the error.
        var refus = new InitialiserSeanceSignatureResponse(Reponse<Refs.InitialiserSeanceSignatureActeADistance.ReponseService>(HttpStatusCode.BadRequest,
            "{\"Code\":\"PARTICIPANTS\",\"Message\":\"La séance n'a aucun notaire participant.\"}"));
        // A 400 with Code and Message is a business error only; ErreurTechnique stays null.
        Assert.Equal("La séance n'a aucun notaire participant.", refus.ErreurMetier);
        Assert.Null(refus.ErreurTechnique);

        // A 500 with an empty body gives the Erreur collection state rather than an exception.
        var recueil = new GetEtatRecueilActeADistanceResponse(Reponse<Refs.GetEtatRecueilActeADistance.ReponseService>(HttpStatusCode.InternalServerError, ""));
        Assert.Equal(EtatRecueil.Erreur, recueil.EtatRecueil);

        var liste = new ListeSeancesSignatureADistanceResponse(Reponse<Refs.ListeSeancesSignatureADistance.ReponseService>(HttpStatusCode.OK,
            "{\"Liste\":[{\"SeanceId\":\"S1\",\"Etat\":\"EnCoursSignature\",\"Crpcen\":\"75001\",\"DateInitialisation\":\"2026-03-04T10:00:00\"}]}"));
        // ToListeSeances maps "EnCoursSignature" to SignatureEnCours, parses the ISO date, and
        // leaves the Date of an absent DateCloture null.
        var item = liste.ReponseDTO.Liste.ToListeSeances().Liste.Single();
        Assert.Equal(EtatSeanceSignatureADistance.SignatureEnCours, item.Etat);
        Assert.Equal(new DateTime(2026, 3, 4, 10, 0, 0), item.DateInitialisation.Date);
        Assert.Null(item.DateCloture.Date);
    }

    [Fact]
    public void NotesAndMentions_ListAndCachedCopy()
    {
        var notes = new GetListeNotesResponse(Reponse<Refs.GetListeNotes.ReponseService>(HttpStatusCode.OK,
            "{\"Items\":[{\"ChronoMicen\":\"M-1\",\"Index\":\"2\",\"Libelle\":\"Frais\",\"Etat\":\"Signe\"}]}"));
        Assert.False(notes.ListeEmpty);
        Assert.Equal(EtatMicen.Signe, notes.Liste.Liste.Single().Etat);
        // A 404 flagged as meaning no values gives an empty list, not an error.
        var aucune = new Refs.GetListeNotes.ReponseService { StatusCode = HttpStatusCode.NotFound, HttpStatusCode404meansNoValues = true };
        Assert.True(new GetListeNotesResponse(aucune).ListeEmpty);

        string chrono = Unique();
        // The note's Flux is BZip2-compressed and then base64-encoded; NoteBase64 gives back the
        // plain text in base64.
        string flux = BZip2Helper.CompressAndEncodeBase64String("<note>frais</note>", null);
        var reponse = Reponse<Refs.GetCopieNote.ReponseService>(HttpStatusCode.OK, "{\"Flux\":\"" + flux + "\"}");
        // ChronoMicen, Index and Environnement are set on the reply because they form the cache
        // key: the same triple reloads the note, while Production with the same chrono and index
        // finds nothing.
        reponse.ChronoMicen = chrono;
        reponse.Index = "1";
        reponse.Environnement = Environnement.Test;
        var copie = new GetCopieNoteResponse(reponse);
        Assert.Equal("<note>frais</note>", Encoding.UTF8.GetString(Convert.FromBase64String(copie.NoteBase64())));
        Assert.Equal("<note>frais</note>", Encoding.UTF8.GetString(Convert.FromBase64String(GetCopieNoteResponse.LoadFromCache(Environnement.Test, chrono, "1").NoteBase64())));
        Assert.Null(GetCopieNoteResponse.LoadFromCache(Environnement.Production, chrono, "1"));
    }

    [Fact]
    public void OfficeDirectory_ConvertedAndCachedPerCode()
    {
        string cp = Unique();
        var reponse = Reponse<Refs.GetAnnuaireOffices.ReponseService>(HttpStatusCode.OK,
            "{\"Annuaire\":{\"Offices\":[{\"Crpcen\":\"75001\",\"Nom\":\"Louvre\",\"Cartes\":[{\"CarteNotaire\":true,\"IdSacre\":\"1\"}],\"Notaires\":[]}]}}");
        // The postal code or department set on the reply is the key under which the converted
        // directory is cached.
        reponse.CodePostalOuDepartement = cp;
        var annuaire = new GetAnnuaireOfficesResponse(reponse);
        var office = annuaire.Annuaire.Liste.Single();
        Assert.Equal("Louvre", office.OfficeDescription.Nom);
        Assert.True(office.Cartes.Liste.Single().IsCarteNotaire);
        Assert.Empty(office.Notaires.Liste);
        Assert.Null(office.Annexes);

        Assert.Equal("75001", GetAnnuaireOfficesResponse.LoadFromCache(cp).Annuaire.Liste.Single().OfficeDescription.Crpcen);
        // An unknown key gives null, whereas the code "99" is expected to give a directory whose
        // list is empty.
        Assert.Null(GetAnnuaireOfficesResponse.LoadFromCache(Unique()));
        Assert.Empty(GetAnnuaireOfficesResponse.LoadFromCache("99").Annuaire.Liste);

        // An error answer is not cached, so the next call asks the server again.
        var indisponible = Reponse<Refs.GetAnnuaireOfficeInfos.ReponseService>(HttpStatusCode.InternalServerError, "{\"Message\":\"Indisponible\"}");
        indisponible.CodePostalOuDepartement = Unique();
        Assert.True(new GetAnnuaireOfficeInfosResponse(indisponible).HasErreur);
        Assert.Null(GetAnnuaireOfficeInfosResponse.LoadFromCache(indisponible.CodePostalOuDepartement));

        // The subscription cache is keyed by the environment and Crpcen set on the reply, not the
        // Crpcen in the body; NON_ABONNES is stored as not subscribed.
        var abonne = Reponse<Refs.GetOfficeInformation.ReponseService>(HttpStatusCode.OK, "{\"Crpcen\":\"75002\",\"EtatAbonnement\":\"NON_ABONNES\"}");
        abonne.Crpcen = Unique();
        abonne.Environnement = Environnement.Test;
        Assert.False(new LireMetadonneesOfficeResponse(abonne).AbonnementOK);
        Assert.False(LireMetadonneesOfficeResponse.GetCacheOfficeAbonne(Environnement.Test, abonne.Crpcen));
    }

    [Fact]
    public void RightsAndDiagnostics_FlagsAndCache()
    {
        string id = Unique();
        var reponse = Reponse<Refs.GetDroitsCollaborateur.ReponseService>(HttpStatusCode.OK,
            "{\"IdCollaborateur\":\"" + id + "\",\"Droits\":[{\"Fonction\":\"RecupererMinute\",\"Niveau\":\"Archive\"},{\"Fonction\":\"SignatureNoteInformation\",\"Niveau\":\"Coffre\"}]}");
        reponse.NumeroDetenteur = id;
        reponse.Environnement = Environnement.Test;
        var droits = new GetDroitsCollaborateurResponse(reponse);
        Assert.True(droits.DroitRecuperationsArchive);
        Assert.False(droits.DroitRecuperationsCoffre);
        Assert.True(droits.DroitSignatureNoteInformationCoffre);
        // Cached rights are looked up by environment, holder, place and function: the granted pair
        // reads true, and a function never sent reads false.
        Assert.True(GetDroitsCollaborateurResponse.GetCacheAutorisation(Environnement.Test, id, LieuStockage.Archive, DroitMicenFonction.RecuperationMinute, null));
        Assert.False(GetDroitsCollaborateurResponse.GetCacheAutorisation(Environnement.Test, id, LieuStockage.Archive, DroitMicenFonction.RecueilSignature, null));
        var plusRecent = new Ralbenex.GALRONEX.Services.DataContracts.Types.WCFDateTime(DateTime.Now.AddMinutes(1));
        // Asking for a cached entry at least as recent as a date one minute ahead returns null.
        Assert.Null(GetDroitsCollaborateurResponse.LoadFromCache(Environnement.Test, id, plusRecent));

        var diagnostic = Reponse<Refs.Diagnostiquer.ReponseService>(HttpStatusCode.ServiceUnavailable, "");
        diagnostic.DiagnosticEtendue = DiagnosticEtendue.Complet;
        diagnostic.Environnement = (Environnement)99;
        // A 503 diagnostic is not OK and is cached as such for its environment and extent; the
        // numbers 99 and 98 serve only as keys no other test uses.
        Assert.False(new DiagnostiquerResponse(diagnostic).DiagnostiqueOK);
        Assert.False(DiagnostiquerResponse.GetCacheDiagnosticOK((Environnement)99, DiagnosticEtendue.Complet));
        // With nothing cached for that environment and extent, the cache check is expected to
        // return true.
        Assert.True(DiagnostiquerResponse.GetCacheDiagnosticOK((Environnement)98, DiagnosticEtendue.Rapide));
    }

    [Fact]
    public void Replies_TransportFailureAndHtmlPageAreErrors()
    {
        var html = new GetEtatActeResponse(new Refs.GetEtatActe.ReponseService { StatusCode = HttpStatusCode.BadGateway, ContentType = "text/html", HttpMessage = "<html>proxy</html>" });
        // An HTML content type is treated as a business error whose message starts with a fixed
        // text about an HTML page.
        Assert.StartsWith("Le serveur a retourné une page HTML", html.ErreurMetier);

        // AdresseBase is static, so it is saved here and restored in finally for the other tests.
        string adresse = ParametresServeur.AdresseBase;
        try
        {
            // Nothing listens on the free port, so the send fails and the response reports a
            // technical error saying the server did not answer.
            ParametresServeur.AdresseBase = "http://127.0.0.1:" + PortLibre() + "/minutier";
            var absent = new GetEtatActeResponse(Refs.GetEtatActe.ReponseService.Envoyer(Contexte, new GetEtatActeRequest("M-1")));
            Assert.True(absent.HasErreurTechnique);
            Assert.Contains("n'a pas répondu", absent.ErreurTechnique);
        }
        finally { ParametresServeur.AdresseBase = adresse; }
    }

    [Fact]
    public void Client_SendsTheConvertedDtoAndReadsTheReply()
    {
        string adresse = ParametresServeur.AdresseBase;
        int port = PortLibre();
        var listener = new HttpListener();
        // HttpListener prefixes must end with "/", and the listener is started before the send so
        // the request finds it.
        listener.Prefixes.Add($"http://127.0.0.1:{port}/minutier/");
        listener.Start();
        try
        {
            ParametresServeur.AdresseBase = $"http://127.0.0.1:{port}/minutier";
            string recu = null, chemin = null, lra = null;
            // The server task answers exactly one request: it records the method and path, the
            // X-LRA header and the body, then replies 201 with a ChronoMicen.
            Task serveur = Task.Run(() =>
            {
                var context = listener.GetContext();
                chemin = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                lra = context.Request.Headers["X-LRA"];
                using (var reader = new StreamReader(context.Request.InputStream)) recu = reader.ReadToEnd();
                byte[] corps = Encoding.UTF8.GetBytes("{\"ChronoMicen\":\"2026-M-000001\",\"Regles\":[]}");
                context.Response.StatusCode = 201;
                context.Response.OutputStream.Write(corps, 0, corps.Length);
                context.Response.Close();
            });
            var depot = new SignerActeResponse(Refs.SignerActe.ReponseService.Envoyer(Contexte,
                new SignerActeRequest(new Local.PostActeClientDTO("0123456", "Zmx1eA==", LieuStockage.MinuteLocal, "S1"))));
            // Waiting on the task ensures the values it captured are set before they are checked.
            serveur.Wait(5000);

            Assert.Equal("POST /minutier/actes", chemin);
            Assert.Equal("WN", lra);
            JObject dto = JObject.Parse(recu);
            Assert.Equal("0123456", (string)dto["ChronoOffice"]);
            // MinuteLocal is sent as "Local", the Test environment as "Recette", and the SSII code
            // comes from the context's Logiciel.
            Assert.Equal("Local", (string)dto["LieuStockage"]);
            Assert.Equal("Recette", (string)dto["Environnement"]);
            Assert.Equal("SSII01", (string)dto["SSII"]);
            Assert.False(depot.HasErreur);
            // A 201 counts as success, and the ChronoMicen is read from its body.
            Assert.Equal("2026-M-000001", depot.ChronoMicen);
        }
        finally
        {
            listener.Stop();
            ParametresServeur.AdresseBase = adresse;
        }
    }

    [Fact]
    public void Converters_RightsAndSessionsToTheRestValues()
    {
        var droits = new List<Local.SetDroitDTO>
        {
            new Local.SetDroitDTO { Fonction = DroitMicenFonction.RecueilSignature, Niveau = LieuStockage.Coffre, Autorisation = true },
        }.ToAPIRestValue();
        // RecueilSignature maps to the REST RecueilsignatureActe, and the level keeps its name.
        Assert.Equal(Rest.Fonction.RecueilsignatureActe, droits.Single().Fonction);
        Assert.Equal(Rest.LieuStockage.Coffre, droits.Single().Niveau);
        // A null list converts to null, while Aucun or an undefined function value throws
        // ArgumentOutOfRangeException.
        Assert.Null(((List<Local.DroitDTO>)null).ToAPIRestValue());
        Assert.Throws<ArgumentOutOfRangeException>(() => LieuStockage.Aucun.ToAPIRestValue());
        Assert.Throws<ArgumentOutOfRangeException>(() => ((DroitMicenFonction)0).ToAPIRestValue());

        // Each of these seven states goes to its REST value and back to itself, so both mappings
        // agree on them.
        foreach (EtatSeanceSignatureADistance etat in new[] { EtatSeanceSignatureADistance.EnPreparation, EtatSeanceSignatureADistance.EnSignature,
            EtatSeanceSignatureADistance.SignatureEnCours, EtatSeanceSignatureADistance.ACloture, EtatSeanceSignatureADistance.Cloturee,
            EtatSeanceSignatureADistance.Terminee, EtatSeanceSignatureADistance.Annulee })
            Assert.Equal(etat, Ralbenex.GALRONEX.Services.DTO.Extensions.APIRestDTOExtensions.ToEtatSeance(((EtatSeanceSignatureADistance?)etat).ToAPIRestValue().Value));

        var init = new Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.InitialisationSeance
        {
            Objet = "Vente", DateInitialisation = new Ralbenex.GALRONEX.Services.DataContracts.Types.WCFDateTime(new DateTime(2026, 5, 6, 7, 8, 9)),
            CrpcenNpListe = new Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.InitialisationSeanceCrpcenNps(),
        };
        init.CrpcenNpListe.Ajouter(new Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.InitialisationSeanceCrpcenNp("75002"));
        // The NP Crpcen list becomes a plain string array, the date is written day first with
        // 24-hour time, and VersionLRA is taken from the context's Logiciel.
        InitialisationSeanceDTO dto = init.ToAPIRestValue(Contexte);
        Assert.Equal(new[] { "75002" }, dto.CrpcenNp);
        Assert.Equal("06/05/2026 07:08:09", dto.DateInitialisation);
        Assert.Equal("8.2", dto.VersionLRA);
    }

    private static int PortLibre()
    {
        // Binding to port 0 lets the system pick a free port, which is read and then released for
        // the test to use.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}
