/*
 * Runs the business layer against a stub back-office server process that an xUnit collection
 * fixture starts on a free loopback port. The fixture points the process-wide server address at
 * that server and switches to the French culture. It also wires the ProjetSignature singleton's
 * events: service requests run at once, key checks reread the card, and the session chooser takes
 * the first open session of the card's office. The tests use that singleton and server to deposit
 * deeds, read their state, proofs and attestations, query the office directory, drive remote
 * signing sessions through their states, purge the local deed file and ask for an anticipated
 * download. A test that creates a card with TestCard.Make clears the card variable in its finally
 * block, so the next test starts with no card.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.LocalDatabase.Data;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Services.APIRest.Service;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Tests.Support;
using Xunit;
using Local = Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

/// <summary>
/// The back office's stand-in (stubs/MinutierServeur, built beforehand) on a free port, and ProjetSignature wired as
/// its host wires it: back-office requests run, the REAL key the session steps ask for is read (the OpenTrust
/// stand-in), the session chooser picks the first session listed.
/// </summary>
public sealed class Part001Minutier : IDisposable
{
    /// <summary>
    /// The child server process. Dispose stops it last, after every setting that points at it has
    /// been restored.
    /// </summary>
    private readonly StubServerProcess _serveur;
    /// <summary>
    /// Read before the constructor overwrites the address, so Dispose can restore the address other
    /// collections expect.
    /// </summary>
    private readonly string _adresse = ParametresServeur.AdresseBase;
    /// <summary>
    /// Both cultures are captured before the constructor forces fr-FR, and Dispose restores each
    /// one separately.
    /// </summary>
    private readonly System.Globalization.CultureInfo _cultureParDefaut = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
    private readonly System.Globalization.CultureInfo _culture = System.Threading.Thread.CurrentThread.CurrentCulture;
    /// <summary>
    /// The same software descriptor builds Utilisateur and every MinutierContext, so all requests
    /// from the fixture identify as the same software.
    /// </summary>
    public readonly Logiciel Logiciel = new Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", "http://127.0.0.1:9003/ServicesLRA/", null, true);
    public readonly UserParametres Utilisateur;
    /// <summary>
    /// The field initialiser runs before the constructor body, so Debrancher and the handlers below
    /// act on this same process-wide instance. Ouvrir in Part001DossierTests takes the same
    /// instance.
    /// </summary>
    public readonly ProjetSignature Ps = ProjetSignature.Instance;

    public Part001Minutier()
    {
        // Port 0 makes the system pick a free loopback port. The listener is stopped at once so
        // the server process can bind that port.
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start(); int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
        // The server gets the same URL that the next line sets as the base address, so every
        // request from the business layer reaches this process.
        _serveur = new StubServerProcess("MinutierServeur", port, "--url", $"http://127.0.0.1:{port}/minutier/");
        ParametresServeur.AdresseBase = $"http://127.0.0.1:{port}/minutier/";
        Utilisateur = new UserParametres(Logiciel, null);
        // ProjetSignature is one per process, wired by its one host: start from the unwired singleton, as a new process does
        // (another collection's host may have wired it).
        Debrancher();
        // The host runs under the French culture: set for the collection, given back in Dispose.
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        // Each service request view raised by the singleton is executed and blocked on inside the
        // handler, so callers that wait on the singleton's tasks see the result once they return.
        // A sender that is not a ServiceRequestViewModelBase is skipped by the null-conditional
        // call. This handler is subscribed first, so it runs before any handler a test adds later.
        Ps.OnServiceRequestView += (s, e) => (s as ServiceRequestViewModelBase)?.ExecuteServiceAction().GetAwaiter().GetResult();
        Ps.OnRelireCleRealAttendue += (s, e) =>
        {
            // The card is read again on every check, so a test changes the key just by creating or
            // clearing the card before the step.
            var vm = (RelireCleAttendueViewModel)s;
            CleRealManager.Instance.LireCleReal();
            // Success needs a card and an office code equal to the one the step expects. For
            // example, a card of office 12345 and a step expecting 99999 fails with the message on
            // the next line, which the session test asserts.
            vm.Success = CleRealManager.Instance.CleRealPresente && CleRealManager.Instance.Crpcen == vm.CrpcenAttendu;
            vm.DescriptionEchec = vm.Success ? null : "Clé de l'office " + vm.CrpcenAttendu + " attendue";
        };
        Ps.OnChoisirSeanceADistance += (s, e) =>
        {
            // The chooser lists sessions in the EnSignature state for the card's office, without
            // the participating-notary filter, and keeps the first one listed.
            var choix = (ChoisirSeanceADistanceViewModel)s;
            CleRealManager.Instance.LireCleReal();
            // The list view model is disposed when the block ends, after the chosen session has
            // been copied onto the chooser.
            using (var vm = new SeancesSignatureADistanceViewModel(choix.UserParametres, choix.Environnement)
                   { CurrentCrpcen = CleRealManager.Instance.Crpcen, FiltreEtatSeance = EtatSeanceSignatureADistance.EnSignature, IsFiltreNotaireParticipant = false })
            {
                vm.GetListeSeancesByEtatAsync().GetAwaiter().GetResult();
                var seance = vm.SeancesSignatureADistanceFiltrees?.FirstOrDefault();
                // An empty or null filtered list leaves no selection and sets the message instead.
                if (seance == null) choix.ErreurMessage = "Aucune séance";
                else { vm.SelectionnerSeance(seance); choix.SeanceSelectionnee = vm.SeanceSelectionnee; }
            }
        };
    }

    /// <summary>
    /// A new context for each call, always against the Test environment.
    /// </summary>
    private MinutierContext Contexte() => new MinutierContext(Logiciel, Environnement.Test);

    /// <summary>A deed deposited in the back office, with one note and one mention; its Micen chrono.</summary>
    public string Deposer(string chronoOffice)
    {
        // A small XML deed that carries the office chrono, base64-encoded. The same flux serves as
        // the content of the deed, the note and the mention.
        string flux = Convert.ToBase64String(Encoding.UTF8.GetBytes("<acte chronoOffice=\"" + chronoOffice + "\"/>"));
        // The deed goes first because its response gives the Micen chrono that the note and the
        // mention attach to.
        string chrono = new SignerActeResponse(Refs.SignerActe.ReponseService.Envoyer(Contexte(), new SignerActeRequest(new Local.PostActeClientDTO(chronoOffice, flux, LieuStockage.Micen, null)))).ChronoMicen;
        // The label and the index M1 are what ListeNotes_DeLActe and
        // PreuvesEtAttestations_ActeNoteMention later check.
        Refs.SignerNote.ReponseService.Envoyer(Contexte(), new SignerNoteRequest(new Local.PostNoteClientDTO { ChronoMicen = chrono, Libelle = "Note de frais", Flux = flux }));
        Refs.SignerMention.ReponseService.Envoyer(Contexte(), new SignerMentionRequest(new Local.PostMentionClientDTO { ChronoMicen = chrono, Index = "M1", Flux = flux }));
        return chrono;
    }

    /// <summary>
    /// Uses reflection to set the backing fields of the four events and PropertyChanged to null,
    /// which drops every handler at once, including those from a previous wiring. The field names
    /// must match the event names: if one does not, GetField returns null and SetValue throws.
    /// </summary>
    private void Debrancher()
    {
        foreach (string evenement in new[] { "OnServiceRequestView", "OnServiceAsyncRequestView", "OnRelireCleRealAttendue", "OnChoisirSeanceADistance", "PropertyChanged" })
            typeof(ProjetSignature).GetField(evenement, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(Ps, null);
    }

    public void Dispose()
    {
        // Unhooks the fixture's handlers before the server stops, so later users of the singleton
        // do not send requests to a closed port.
        Debrancher();
        ParametresServeur.AdresseBase = _adresse;
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = _cultureParDefaut;
        System.Threading.Thread.CurrentThread.CurrentCulture = _culture;
        _serveur.Dispose();
    }
}

/// <summary>
/// Every test class in this collection gets the one fixture instance, so all of them share the
/// server and the wired singleton.
/// </summary>
[Collection("Part001ServeurMinutier")]
public class Part001SeancesTests
{
    private readonly Part001Minutier m;
    /// <summary>
    /// The subject of the test card. Read back, its serialNumber gives IdSacre 12345670123 and
    /// office 12345, as CleConnectee_LueDepuisLeLecteur asserts. That matches the office "12345"
    /// used by the session steps below.
    /// </summary>
    private static readonly string NotaireInstrumentaire = "/CN=Claire Martin/OU=Notaire/serialNumber=12345670123";

    public Part001SeancesTests(Part001Minutier minutier) { m = minutier; }

    /// <summary>
    /// Decodes a base64 payload returned by the back office as UTF-8 text, so the assertions can
    /// match its wording.
    /// </summary>
    private static string Texte(string base64) => Encoding.UTF8.GetString(Convert.FromBase64String(base64));

    [Fact]
    public void EtatActe_DeposeOuInconnu()
    {
        // A fresh office chrono, "E" plus six hex digits, so each run deposits a new deed on the
        // server.
        string chrono = m.Deposer("E" + Guid.NewGuid().ToString("N").Substring(0, 6));
        var vm = new GetEtatActeViewModel(null, chrono, m.Utilisateur, Environnement.Test);
        using (var c = new GetEtatActeController(m.Ps, vm, null, false)) c.GetEtatActe().Wait();
        Assert.True(vm.Success, vm.ErreurMessage);
        Assert.Equal(EtatMicen.Depose, vm.EtatMicen);

        // A chrono the back office does not know: the state read fails and the message names the
        // chrono.
        var inconnu = new GetEtatActeViewModel(null, "INCONNU", m.Utilisateur, Environnement.Test);
        using (var c = new GetEtatActeController(m.Ps, inconnu, null, false)) c.GetEtatActe().Wait();
        Assert.False(inconnu.Success);
        Assert.Contains("INCONNU", inconnu.ErreurMessage);
    }

    [Fact]
    public void RechercheEtChrono_DepuisLeChronoOffice()
    {
        string office = "R" + Guid.NewGuid().ToString("N").Substring(0, 6);
        // The day is read before and after the deposit, so the range assertion still holds when
        // the deposit crosses midnight.
        DateTime avant = DateTime.Today;
        string chrono = m.Deposer(office);
        DateTime apres = DateTime.Today;
        var recherche = new SearchActeViewModel(office, m.Utilisateur, Environnement.Test);
        using (var c = new SearchActeController(m.Ps, recherche, null, false)) c.SearchActe().Wait();
        Assert.True(recherche.Success, recherche.ErreurMessage);
        Assert.Equal(chrono, recherche.ChronoMicen);
        // Signed on the day of its deposit, which may be either side of midnight.
        Assert.InRange(recherche.DateSignature ?? DateTime.MinValue, avant, apres);

        // The Micen chrono can also be found from the office chrono alone and gives the same value
        // the deposit returned.
        var vm = new GetChronoMicenViewModel(office, m.Utilisateur, Environnement.Test);
        using (var c = new GetChronoMicenController(m.Ps, vm, null, false)) c.GetChronoMicen().Wait();
        Assert.True(vm.Success, vm.ErreurMessage);
        Assert.Equal(chrono, vm.ChronoMicen);

        var absent = new SearchActeViewModel("ABSENT", m.Utilisateur, Environnement.Test);
        using (var c = new SearchActeController(m.Ps, absent, null, false)) c.SearchActe().Wait();
        Assert.False(absent.Success);
    }

    [Fact]
    public void ListeNotes_DeLActe()
    {
        string chrono = m.Deposer("N1");
        var vm = new GetListeNotesViewModel(null, chrono, m.Utilisateur, Environnement.Test);
        m.Ps.GetListeNotes(vm).Wait();
        Assert.True(vm.Success, vm.ErreurMessage);
        // Single also checks that the deed has exactly one note, the one Deposer attached.
        Assert.Equal("Note de frais", vm.Liste.Liste.Single().Libelle);
    }

    [Fact]
    public void PreuvesEtAttestations_ActeNoteMention()
    {
        string chrono = m.Deposer("P1");
        var preuve = new GetPreuveDepotActeViewModel(null, chrono, m.Utilisateur, Environnement.Test);
        m.Ps.GetPreuveDepotActeAsync(preuve).Wait();
        Assert.StartsWith("Preuve de dépôt - acte " + chrono, Texte(preuve.PreuveDepot));

        var attestation = new GetAttestationSignatureActeViewModel(null, chrono, m.Utilisateur, Environnement.Test);
        m.Ps.GetAttestationSignatureActeAsync(attestation).Wait();
        Assert.StartsWith("Attestation de signature - acte " + chrono, Texte(attestation.Attestation));

        // Note "1" and mention "M1" are both found by the chrono; each attestation text names its
        // document index.
        var note = new GetPreuveDepotNoteViewModel(null, chrono, "1", m.Utilisateur, Environnement.Test);
        m.Ps.GetPreuveDepotNoteAsync(note).Wait();
        Assert.Contains("document 1", Texte(note.Attestation));

        var mention = new GetAttestationSignatureMentionViewModel(null, chrono, "M1", m.Utilisateur, Environnement.Test);
        m.Ps.GetAttestationSignatureMention(mention).Wait();
        Assert.Contains("document M1", Texte(mention.Attestation));

        // Deposer attached only mention M1, so a request for M9 fails.
        var absente = new GetPreuveDepotMentionViewModel(null, chrono, "M9", m.Utilisateur, Environnement.Test);
        m.Ps.GetPreuveDepotMentionAsync(absente).Wait();
        Assert.False(absente.Success);
    }

    // The office directory as the OSF loads it (the offices of a department, then their details); a blank department is refused.
    [Fact]
    public void Annuaire_OfficesDuDepartement()
    {
        // Department 75 returns its offices in this order, checked by their office codes.
        var annuaire = new GetAnnuaireOfficesViewModel("75");
        m.Ps.GetAnnuaireOffices(annuaire).Wait();
        Assert.True(annuaire.Success, annuaire.ErreurMessage);
        Assert.Equal(new[] { "75001", "75002" }, annuaire.Annuaire.Liste.Select(o => o.OfficeDescription.Crpcen));

        // A department that is only whitespace is refused before any list is returned; the message
        // is asserted as worded.
        var sansDepartement = new GetAnnuaireOfficesViewModel(" ");
        m.Ps.GetAnnuaireOffices(sansDepartement).Wait();
        Assert.Contains("il faut indiqué un département", sansDepartement.ErreurMessage);
    }

    /// <summary>
    /// Builds the session request with the subject, the current time and one entry for each office
    /// code, with "12345" as the first view-model argument. It returns the view model whatever the
    /// outcome, so callers check Success or read IdSeance.
    /// </summary>
    private InitialiserSeanceADistanceViewModel Initialiser(string objet, params string[] crpcens)
    {
        var init = new InitialisationSeance { Objet = objet, DateInitialisation = new WCFDateTime(DateTime.Now), CrpcenNpListe = new InitialisationSeanceCrpcenNps() };
        foreach (string crpcen in crpcens) init.CrpcenNpListe.Ajouter(new InitialisationSeanceCrpcenNp(crpcen));
        var vm = new InitialiserSeanceADistanceViewModel("12345", null, m.Utilisateur, Environnement.Test, init);
        m.Ps.InitialiserSeanceADistanceAsync(vm).Wait();
        return vm;
    }

    private EtatSeanceSignatureADistance Etat(string id)
    {
        // Asks for the session's state through the singleton and returns the state the view model
        // holds afterwards.
        var vm = new GetEtatSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null);
        m.Ps.GetEtatSeanceADistanceAsync(vm).Wait();
        return vm.Etat;
    }

    // A session from its start to its deletion, each step after the instrumenting notary's key is read; a step
    // the back office refuses (resuming an active session) and a key of another office.
    [Fact]
    public void Seance_DemarreeSuspendueReactiveeSupprimee()
    {
        // Creates the card of office 12345, which the key check of every step below reads again.
        TestCard.Make(NotaireInstrumentaire);
        try
        {
            var init = Initialiser("Vente Martin", "12345", "67890");
            Assert.True(init.Success, init.ErreurMessage);
            string id = init.IdSeance;
            // A new session starts in preparation; starting it moves it to EnSignature.
            Assert.Equal(EtatSeanceSignatureADistance.EnPreparation, Etat(id));

            var demarrer = new DemarrerSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null, "12345");
            m.Ps.DemarrerSeanceADistanceAsync(demarrer).Wait();
            Assert.True(demarrer.Success, demarrer.ErreurMessage);
            Assert.Equal(EtatSeanceSignatureADistance.EnSignature, Etat(id));

            // Reactivating a session that is already active is refused by the back office.
            var reactiverActive = new ReactiverSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null, "12345");
            m.Ps.ReactiverSeanceADistanceAsync(reactiverActive).Wait();
            Assert.False(reactiverActive.Success);

            var suspendre = new SuspendreSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null, "12345");
            m.Ps.SuspendreSeanceADistanceAsync(suspendre).Wait();
            Assert.True(suspendre.Success, suspendre.ErreurMessage);
            Assert.Equal(EtatSeanceSignatureADistance.Suspendue, Etat(id));

            // A step that expects office 99999 while the card is of office 12345 fails in the
            // key-check handler, and the session stays suspended.
            var autreOffice = new ReactiverSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null, "99999");
            m.Ps.ReactiverSeanceADistanceAsync(autreOffice).Wait();
            Assert.Contains("Clé de l'office 99999 attendue", autreOffice.ErreurMessage);
            Assert.Equal(EtatSeanceSignatureADistance.Suspendue, Etat(id));

            var reactiver = new ReactiverSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null, "12345");
            m.Ps.ReactiverSeanceADistanceAsync(reactiver).Wait();
            Assert.True(reactiver.Success, reactiver.ErreurMessage);

            // Deleting the session leaves it in the Annulee state rather than removing it, so its
            // state can still be read.
            var supprimer = new SupprimerSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null, "12345");
            m.Ps.SupprimerSeanceADistanceAsync(supprimer).Wait();
            Assert.True(supprimer.Success, supprimer.ErreurMessage);
            Assert.Equal(EtatSeanceSignatureADistance.Annulee, Etat(id));
        }
        finally { Environment.SetEnvironmentVariable("OPENTRUST_CARD", null); }
    }

    [Fact]
    public void Seances_ListeesParEtatEtChoisie()
    {
        TestCard.Make(NotaireInstrumentaire);
        try
        {
            // The session is started so that it shows in the EnSignature list and in the chooser.
            string id = Initialiser("Donation Dupont", "12345").IdSeance;
            m.Ps.DemarrerSeanceADistanceAsync(new DemarrerSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null, "12345")).Wait();
            var ouvertes = new ListeSeancesSignatureADistanceViewModel(m.Utilisateur, Environnement.Test, EtatSeanceSignatureADistance.EnSignature);
            m.Ps.ListeSeancesSignatureADistanceAsync(ouvertes).Wait();
            Assert.True(ouvertes.Success, ouvertes.ErreurMessage);
            Assert.Contains(ouvertes.ListeSeances.Liste, s => s.SeanceId == id && s.Objet == "Donation Dupont" && s.CrpcenOfficeInstrumentaire == "12345");

            var suspendues = new ListeSeancesSignatureADistanceViewModel(m.Utilisateur, Environnement.Test, EtatSeanceSignatureADistance.Suspendue);
            m.Ps.ListeSeancesSignatureADistanceAsync(suspendues).Wait();
            // The suspended list may be null when the back office returns none; it then counts as
            // empty.
            Assert.DoesNotContain(suspendues.ListeSeances?.Liste ?? Enumerable.Empty<ListeSeancesSignatureADistanceItem>(), s => s.SeanceId == id);

            // The chooser lists the open sessions of the key's office.
            var choix = new ChoisirSeanceADistanceViewModel(m.Utilisateur, Environnement.Test);
            // The fixture's chooser handler keeps the first EnSignature session of office 12345,
            // so this assertion holds only if the newly started session is listed first.
            m.Ps.ChoisirSeanceADistanceAsync(choix).Wait();
            Assert.True(choix.Success, choix.ErreurMessage);
            Assert.Equal(id, choix.SeanceSelectionnee.SeanceId);
        }
        finally { Environment.SetEnvironmentVariable("OPENTRUST_CARD", null); }
    }

    // A remote deed opened by the OSF: loading it reads the session's metadata (its client office) and records the
    // office's opening; ending the reading deposits the deed in the session, starts it and reads its state. Once the
    // session is deleted, the opening is refused.
    [Fact]
    public void SeanceADistance_OuvertureEtatEtFin()
    {
        TestCard.Make(NotaireInstrumentaire);
        try
        {
            string id = Initialiser("Partage Durand", "12345", "67890").IdSeance;
            // Opens a remote deed whose parameters carry this session's id. Ouvrir returns the
            // same singleton as m.Ps, so the deletion below acts on the session this dossier uses.
            var ps = Part001DossierTests.Ouvrir(TypeProjetSignature.ERS, copie: d => d.ActeASignerArgs.SeanceADistanceID = id);
            ps.LoadAndSignDossierAsync(null).GetAwaiter().GetResult();
            // Loading reads the client office of the session, the first office given to
            // Initialiser.
            Assert.Equal("12345", ps.OSFModel.DossierMicen.IdentifiantClientForSeanceASignerADistance);

            ps.TerminerSeanceLecture(true, null).GetAwaiter().GetResult();
            Assert.Equal(EtatSeanceSignatureADistance.EnSignature, ps.OSFModel.DossierMicen.EtatSeanceADistance);

            m.Ps.SupprimerSeanceADistanceAsync(new SupprimerSeanceADistanceViewModel(m.Utilisateur, Environnement.Test, id, null, "12345")).Wait();
            // After the deletion, ending the opening is refused, and the message names the session
            // id.
            var refus = ps.TerminerOuvrirDossierActeADistance(null).GetAwaiter().GetResult();
            Assert.False(refus.Success);
            Assert.StartsWith($"La séance de signature à distance n° {id} n'a pas enregistré l'ouverture du dossier.", refus.ErreurMessage);
        }
        finally { Part001DossierTests.Fermer(m.Ps); }
    }

    // The local database: a deed untouched for 30 days is dropped once the back office has it; one it does not know
    // is kept, with the date of the attempt.
    [Fact]
    public void Purge_BaseLocale()
    {
        // The deed file path is swapped for a unique temporary file and restored in the finally
        // block, so the purge never touches the real file.
        string fichier = ActesMicen.FichierBase;
        ActesMicen.FichierBase = Path.Combine(Path.GetTempPath(), "ActesMicen-" + Guid.NewGuid().ToString("N") + ".json");
        try
        {
            string office = "U" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Deposited first, so the back office knows this office chrono and the purge can drop
            // it.
            m.Deposer(office);
            // Forty days back, beyond the thirty-day limit. The third entry, modified now, stays
            // inside the limit.
            var vieux = DateTime.Now.AddDays(-40);
            File.WriteAllText(ActesMicen.FichierBase, JsonConvert.SerializeObject(new[]
            {
                new ActeMicen { ChronoOffice = office, Environnement = Environnement.Test, DateModification = vieux },
                new ActeMicen { ChronoOffice = "INCONNU", Environnement = Environnement.Test, DateModification = vieux },
                new ActeMicen { ChronoOffice = "RECENT", Environnement = Environnement.Test, DateModification = DateTime.Now },
            }));
            // The purge runs first through the controller and then directly on the singleton; the
            // assertions check the file after both runs.
            using (var vm = new PurgeLocalDatabaseViewModel(m.Utilisateur, Environnement.Test))
            using (var c = new PurgeLocalDatabaseController(m.Ps, vm, null, false))
                c.Purge().Wait();
            m.Ps.PurgeLocalDatabase(null, m.Utilisateur, Environnement.Test).Wait();
            var restent = ActesMicen.LoadAll();
            // The known old deed is gone, the unknown old one is kept with the date of the
            // attempt, and the recent one is kept untouched.
            Assert.Equal(new[] { "INCONNU", "RECENT" }, restent.Select(a => a.ChronoOffice));
            Assert.NotNull(restent[0].DateTentativePurge);
            Assert.Null(restent[1].DateTentativePurge);
        }
        finally
        {
            File.Delete(ActesMicen.FichierBase);
            ActesMicen.FichierBase = fichier;
        }
    }

    // The download is asked for only with a key connected; without one nothing is sent.
    [Fact]
    public void AnticiperTelechargement_AvecUneCleSeulement()
    {
        // Sets or clears the card, reads the key again, and reports whether the download request
        // the singleton raised succeeded. The fixture's handler was subscribed first, so it has
        // already run the request when this handler reads its Success.
        bool Demande(string carte)
        {
            if (carte != null) TestCard.Make(carte); else Environment.SetEnvironmentVariable("OPENTRUST_CARD", null);
            CleRealManager.Instance.LireCleReal();
            var fait = new System.Threading.Tasks.TaskCompletionSource<bool>();
            // Only the download request view completes the task; other requests raised meanwhile
            // are ignored.
            EventHandler<Ralbenex.GALRONEX.Modele.Evenements.OSFEventArgs> suivi = (s, e) => { if (s is AnticiperTelechargementMinuteRequestViewModel r) fait.TrySetResult(r.Success); };
            m.Ps.OnServiceRequestView += suivi;
            try
            {
                // The user's rights-update date is set to now before the request.
                m.Utilisateur.DateDerniereMAJDroitsMicen = new WCFDateTime(DateTime.Now);
                // Not awaited: the result arrives through the event, so the wait below bounds it
                // to three seconds.
                m.Ps.AnticiperTelechargementMinuteAsync(null, new AnticiperTelechargementMinuteViewModel(null, "M-1", m.Utilisateur, Environnement.Test, LieuStockage.Micen));
                // False when no request is raised within the delay or when the request fails,
                // which is the case asserted without a card.
                return fait.Task.Wait(3000) && fait.Task.Result;
            }
            finally { m.Ps.OnServiceRequestView -= suivi; }
        }
        try
        {
            Assert.True(Demande(NotaireInstrumentaire));
            Assert.False(Demande(null));
        }
        finally { Environment.SetEnvironmentVariable("OPENTRUST_CARD", null); }
    }
}
