/*
 * Tests the connecteur, the service host and the callback host that receives notices, all over
 * REST/JSON. Part012Tests posts straight to a callback host, and calls connecteurs aimed at free
 * ports where nothing listens. Part012ServiceTests opens the host once through its static Open and
 * points the process-wide ParametresServeur.AdresseBase at an in-process HttpListener that gives
 * every request the same JSON reply. Part012ParcoursTests opens a second host on its own port,
 * starts a back-office server process, reads a test card, and gathers every callback notice into a
 * blocking collection that Avis<T> drains. Both service classes save AdresseBase and restore it in
 * Dispose, and they share one non-parallel collection so they never overwrite it at the same time.
 */
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.WCFContract;
using Xunit;

/// <summary>
/// Exercises the callback host and the connecteur's error replies without a service host behind
/// them.
/// </summary>
public class Part012Tests
{
    [Fact]
    public async Task CallbackHostReceivesDocumentAndError()
    {
        // The callback host is disposed at the end of the using block, which frees its listening
        // address for later tests.
        using (var callback = new WCFConnecteurCallback())
        {
            PostDocumentContractParameter received = null;
            callback.OnDocumentReceived += (p, r) => { received = p; r.SetSuccess(); };
            // Handlers are attached before the host is started, so the first POST already finds a
            // subscriber.
            callback.InitializeServiceHostManager();
            var sent = new PostDocumentContractParameter("OFF-1", NatureDocument.CopieSimpleIntegraleComplete, "ID-1", "UERGLTE=", null, null, 7);
            // Posts the parameter as JSON straight to the callback host's own address, the way the
            // service does when it sends back a document.
            var result = await WebRequestHelper.SendAsync(callback.BaseAddressLRA, "/PostDocumentAsync", sent);
            Assert.True(result.Success, result.Erreur);
            Assert.Equal("ID-1", received?.IdentifiantDocument);
            Assert.Contains("\"Success\":true", result.StringValue);
            PostErreurContractParameter erreur = null;
            callback.OnErreur += (p, r) => { erreur = p; r.SetSuccess(); };
            Assert.True((await WebRequestHelper.SendAsync(callback.BaseAddressLRA, "/PostErreurAsync", new PostErreurContractParameter("OFF-1", null, Evenements.GETACTE, Erreurs.ErreurGax, "refus"))).Success);
            Assert.Equal(Erreurs.ErreurGax, erreur?.CodeErreur);
        }
    }

    // A call that comes without its parameters is answered with an error.
    [Fact]
    public async Task Service_SansParametres_RepondUneErreur()
    {
        // A null parameter is refused inside the service method itself, so no transport is needed,
        // and the exact French message is part of the contract.
        var reponse = await new SignatureContractService().GetListeNotesAsync(null);
        Assert.False(reponse.Success);
        Assert.Equal("Les paramètres du service ne sont pas définis.", reponse.ErreurMessage);
    }

    // The OSF is not started: the refused opening says why.
    [Fact]
    public async Task OuvrirDossier_SansOsf_DonneLErreur()
    {
        // A free port is one that nothing listens on, so the call fails at the transport and the
        // reply must still carry a non-empty error message rather than throwing.
        var connecteur = new WCFConnecteur(CommunicationTechnology.REST, ServicesAddresses.WCFBaseAddressOSF(null, ServicesAddresses.FindFreePort().ToString()));
        var reponse = await connecteur.OuvrirDossierAsync(new OuvrirDossierContractParameter());
        Assert.False(reponse.Success);
        Assert.False(string.IsNullOrEmpty(reponse.ErreurMessage));
    }

    // A connecteur made as a COM client makes it (default mode, then its address) sends a notary's action too: the
    // OSF is not started, so the reply says why instead of coming back empty.
    [Fact]
    public async Task ActionNotaire_ConnecteurParDefaut_SansOsf_DonneLErreur()
    {
        ISignatureContract connecteur = new WCFConnecteur { BaseAddress = ServicesAddresses.WCFBaseAddressOSF(null, ServicesAddresses.FindFreePort().ToString()) };
        var reponse = await connecteur.NotifierModificationActeASignerAsync(new NotifierModificationActeASignerContractParameter());
        Assert.False(reponse.Success);
        Assert.False(string.IsNullOrEmpty(reponse.ErreurMessage));
    }
}

/// <summary>
/// Both service test classes join this collection. They both write the static
/// ParametresServeur.AdresseBase, and running them in parallel would let one class's address
/// replace the other's in the middle of a test.
/// </summary>
[CollectionDefinition("Part012Service", DisableParallelization = true)]
public class Part012ServiceCollection { }

// The service opened by its start (Program.Open) on a free port, called through WCFConnecteur over REST/JSON as the
// drafting software does; the back office is a listener of the test that answers every request with one reply and
// keeps the paths it was asked (its address is one setting for the whole process, hence the collection).
[Collection("Part012Service")]
public class Part012ServiceTests : System.IDisposable
{
    /// <summary>
    /// Static and lazy, so the host is opened once per process, on the first Value read, and every
    /// later test instance reuses the same address; xUnit builds a new instance of the class for
    /// each test.
    /// </summary>
    private static readonly System.Lazy<string> Adresse = new System.Lazy<string>(() =>
    {
        string port = ServicesAddresses.FindFreePort().ToString();
        // (through reflection: the tests do not reference System.ServiceModel, the type Open returns)
        typeof(Ralbenex.GALRONEX.WCFContract.Host.Program).GetMethod("Open").Invoke(null, new object[] { port });
        return ServicesAddresses.WCFBaseAddressOSF(null, port);
    });
    /// <summary>
    /// One callback host per test instance; its address goes into User() so the notices the service
    /// sends land here.
    /// </summary>
    private readonly WCFConnecteurCallback _callback = new WCFConnecteurCallback();
    /// <summary>
    /// Stands in front of the back office: the service's REST calls reach this listener through
    /// AdresseBase.
    /// </summary>
    private readonly System.Net.HttpListener _minutier = new System.Net.HttpListener();
    /// <summary>
    /// Records the path and query of each request, so tests can assert which back-office routes the
    /// service used.
    /// </summary>
    private readonly System.Collections.Generic.List<string> _chemins = new System.Collections.Generic.List<string>();
    /// <summary>
    /// Captured before the constructor changes it, so Dispose can put the process-wide setting
    /// back.
    /// </summary>
    private readonly string _adresseMinutier = Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase;
    /// <summary>
    /// Sent in every reply as Preuve and compared with the proof and attestation fields the service
    /// passes on; its content is never read.
    /// </summary>
    private const string Preuve = "UHJldXZl";

    public Part012ServiceTests()
    {
        _callback.InitializeServiceHostManager();
        int port = ServicesAddresses.FindFreePort();
        _minutier.Prefixes.Add($"http://127.0.0.1:{port}/minutier/");
        _minutier.Start();
        // Serves requests on a background task one at a time; GetContext blocks until a request
        // arrives or the listener is closed.
        Task.Run(() =>
        {
            while (_minutier.IsListening)
            {
                var contexte = _minutier.GetContext();
                // Locked because the listener task adds entries while a test is running.
                lock (_chemins) _chemins.Add(contexte.Request.Url.PathAndQuery);
                // The same body answers every route (state, proof, attestation), so each Get…Async
                // call can succeed from this single reply.
                byte[] corps = System.Text.Encoding.UTF8.GetBytes("{\"Etat\":\"Depose\",\"Preuve\":\"" + Preuve + "\"}");
                contexte.Response.StatusCode = 200;
                contexte.Response.OutputStream.Write(corps, 0, corps.Length);
                contexte.Response.Close();
            }
        });
        // Set without a trailing slash; the assertions on _chemins expect paths like
        // /minutier/actes/…/etat.
        Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = $"http://127.0.0.1:{port}/minutier";
    }

    public void Dispose()
    {
        // Restored before the listener closes, so no later test in the collection sees this
        // listener's address.
        Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = _adresseMinutier;
        _minutier.Close();
        _callback.Dispose();
    }

    /// <summary>
    /// A new connecteur per call, each aimed at the shared host opened by Adresse.
    /// </summary>
    private WCFConnecteur Connecteur() => new WCFConnecteur(CommunicationTechnology.REST, Adresse.Value);

    /// <summary>
    /// The Logiciel carries both this test's callback address and the service address, which is how
    /// the service knows where to send notices.
    /// </summary>
    private Ralbenex.GALRONEX.Services.DataContracts.Internal.UserParametres User() => new Ralbenex.GALRONEX.Services.DataContracts.Internal.UserParametres(
        new Ralbenex.GALRONEX.Modele.CommonModel.Logiciel(LRA.WinNot, "SSII01", "WN", "2024.1", _callback.BaseAddressLRA, Adresse.Value, true), System.DateTime.Now);

    [Fact]
    public async Task Ping_AnswersAndNotifiesTheCallbackHost()
    {
        var recu = new TaskCompletionSource<Evenements>();
        _callback.OnEvenementSimple += (p, r) => { recu.TrySetResult(p.Evenement); r.SetSuccess(); };
        // BaseAddressNotificationOSF is set to the callback host, so the ping notice comes back to
        // this instance's handler.
        var ping = await Connecteur().PingAsync(new PingContractParameter(User(), false) { BaseAddressNotificationOSF = _callback.BaseAddressLRA });
        Assert.True(ping.Success, ping.ErreurMessage);
        // WhenAny returns the completion task only if the notice arrived within 10 seconds;
        // otherwise it returns the delay task and Assert.Same fails.
        Assert.Same(recu.Task, await Task.WhenAny(recu.Task, Task.Delay(10000)));
        Assert.Equal(Evenements.Ping, recu.Task.Result);
    }

    [Fact]
    public async Task Acte_StateProofAndAttestationFromTheBackOffice()
    {
        var etat = await Connecteur().GetEtatActeAsync(new GetEtatActeContractParameter(User(), "2026-M-1", Environnement.Test, "0123456"));
        var preuve = await Connecteur().GetPreuveDepotActeAsync(new GetPreuveDepotActeContractParameter(User(), "2026-M-1", Environnement.Test, "0123456"));
        var attestation = await Connecteur().GetAttestationSignatureActeAsync(new GetAttestationSignatureActeContractParameter(User(), "2026-M-1", Environnement.Test, "0123456"));
        Assert.True(etat.Success && preuve.Success && attestation.Success, etat.ErreurMessage ?? preuve.ErreurMessage ?? attestation.ErreurMessage);
        Assert.Equal(Preuve, preuve.PreuveDepot);
        Assert.Equal(Preuve, attestation.AttestationSignature);
        // Shows that the acte state request was routed to the actes/{chrono}/etat path of the back
        // office.
        Assert.Contains("/minutier/actes/2026-M-1/etat", _chemins);
    }

    [Fact]
    public async Task NoteEtMention_StateProofAndAttestationFromTheBackOffice()
    {
        var etatNote = await Connecteur().GetEtatNoteAsync(new GetEtatNoteContractParameter(User(), "2026-M-1", Environnement.Test, "0123456", "1"));
        var preuveNote = await Connecteur().GetPreuveDepotNoteAsync(new GetPreuveDepotNoteContractParameter(User(), "2026-M-1", Environnement.Test, "0123456", "1"));
        var etatMention = await Connecteur().GetEtatMentionAsync(new GetEtatMentionContractParameter(User(), "2026-M-1", Environnement.Test, "0123456", "2"));
        var attestationMention = await Connecteur().GetAttestationSignatureMentionAsync(new GetAttestationSignatureMentionContractParameter(User(), "2026-M-1", "2", Environnement.Test, "0123456"));
        Assert.True(etatNote.Success && preuveNote.Success && etatMention.Success && attestationMention.Success);
        Assert.Equal(Preuve, preuveNote.PreuveDepot);
        Assert.Equal(Preuve, attestationMention.AttestationSignature);
        // Notes and mentions use nested routes under the acte: notes/1 and mentions/2, the numbers
        // passed in the parameters.
        Assert.Contains("/minutier/actes/2026-M-1/notes/1/etat", _chemins);
        Assert.Contains("/minutier/actes/2026-M-1/mentions/2/etat", _chemins);
    }

    // The drafting software calls a synchronous operation from its window's thread, which runs what is posted to it
    // only once it is free again: the answer comes back.
    [Fact]
    public void OperationSynchrone_DepuisLeFilDUneFenetre_Repond()
    {
        GetPreuveDepotNoteContractReponse preuve = null;
        // Runs on its own thread because SetSynchronizationContext only affects the thread that
        // calls it.
        var fil = new System.Threading.Thread(() =>
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(new FilDeFenetre());
            // The synchronous wrapper is called with FilDeFenetre as the current context; since
            // that context never runs what is posted to it, the call can only return if its inner
            // awaits do not resume on the captured context.
            preuve = Connecteur().GetPreuveDepotNote(new GetPreuveDepotNoteContractParameter(User(), "2026-M-1", Environnement.Test, "0123456", "1"));
        }) { IsBackground = true };
        fil.Start();
        // Waits at most 30 seconds; a deadlock shows as Join returning false rather than a hung
        // test run.
        Assert.True(fil.Join(30000));
        Assert.Equal(Preuve, preuve?.PreuveDepot);
    }

    /// <summary>
    /// Queues posted callbacks and never runs them, like a window thread that is busy until the
    /// blocking call returns.
    /// </summary>
    private sealed class FilDeFenetre : System.Threading.SynchronizationContext
    {
        private readonly System.Collections.Concurrent.ConcurrentQueue<System.Action> _file = new System.Collections.Concurrent.ConcurrentQueue<System.Action>();
        public override void Post(System.Threading.SendOrPostCallback d, object state) => _file.Enqueue(() => d(state));
    }
}

// The jobs end to end: the service opened by its start, called through WCFConnecteur over REST/JSON, with the back
// office's stand-in (stubs/MinutierServeur) and a notary's key of office 12345 in the reader; the notices come back
// to the callback host. The deed is Support/Part001Minute.xml (office 99001) with its PDF placeholders made PDFs.
[Collection("Part012Service")]
public class Part012ParcoursTests : System.IDisposable
{
    /// <summary>
    /// Static and computed at type load, so every test in the class talks to the same host, on a
    /// port apart from Part012ServiceTests'.
    /// </summary>
    private static readonly string Osf = ServicesAddresses.WCFBaseAddressOSF(null, ServicesAddresses.FindFreePort().ToString());
    private readonly WCFConnecteurCallback _callback = new WCFConnecteurCallback();
    private readonly Tests.Support.StubServerProcess _minutier;
    private readonly string _adresseMinutier = Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase;
    /// <summary>
    /// Every callback handler adds its parameter here; Avis&lt;T&gt; takes them in arrival order.
    /// </summary>
    private readonly System.Collections.Concurrent.BlockingCollection<object> _avis = new System.Collections.Concurrent.BlockingCollection<object>();

    static Part012ParcoursTests()
    {
        // Runs once per process, before the first instance, so the host on Osf's port is open
        // before any test calls it.
        typeof(Ralbenex.GALRONEX.WCFContract.Host.Program).GetMethod("Open").Invoke(null, new object[] { new System.Uri(Osf).Port.ToString() });
    }

    public Part012ParcoursTests()
    {
        int port = ServicesAddresses.FindFreePort();
        // Starts the MinutierServeur process on a free port with the given URL; Dispose stops it.
        _minutier = new Tests.Support.StubServerProcess("MinutierServeur", port, "--url", $"http://127.0.0.1:{port}/minutier/");
        Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = $"http://127.0.0.1:{port}/minutier/";
        _callback.OnDocumentReceived += (p, r) => { _avis.Add(p); r.SetSuccess(); };
        _callback.OnValidationReceived += (p, r) => { _avis.Add(p); r.SetSuccess(); };
        _callback.OnErreur += (p, r) => { _avis.Add(p); r.SetSuccess(); };
        _callback.OnEvenementSimple += (p, r) => { _avis.Add(p); r.SetSuccess(); };
        _callback.InitializeServiceHostManager();
        // Creates a test card with a notary's certificate subject, then LireCleReal reads the key
        // so the service can act as that notary; Dispose clears OPENTRUST_CARD and resets the
        // manager.
        Tests.Support.TestCard.Make("/CN=Claire Martin/OU=Notaire/serialNumber=12345670123");
        Ralbenex.GALRONEX.Services.OpenTrust.CleRealManager.Instance.LireCleReal();
    }

    public void Dispose()
    {
        Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = _adresseMinutier;
        System.Environment.SetEnvironmentVariable("OPENTRUST_CARD", null);
        Ralbenex.GALRONEX.Services.OpenTrust.CleRealManager.Instance.Reset();
        // The OSF's window drops the closed dossier's model (as Part001's tests do): the session operations refuse while one is loaded.
        Ralbenex.GALRONEX.Business.ProjetSignature.Instance.Reset();
        _callback.Dispose();
        _minutier.Dispose();
    }

    private static WCFConnecteur Connecteur() => new WCFConnecteur(CommunicationTechnology.REST, Osf);

    /// <summary>
    /// Waits up to 60 seconds for each item and throws away notices of other types, so a skipped
    /// notice is gone for later calls; returns null when none arrives in time.
    /// </summary>
    private T Avis<T>() where T : class
    {
        while (_avis.TryTake(out object avis, 60000))
            if (avis is T t) return t;
        return null;
    }

    /// <summary>
    /// Same shape as Part012ServiceTests.User, but the service address here is Osf.
    /// </summary>
    private UserParametres User() => new UserParametres(new Ralbenex.GALRONEX.Modele.CommonModel.Logiciel(LRA.WinNot, "SSII01", "WN", "2024.1", _callback.BaseAddressLRA, Osf, true), System.DateTime.Now);

    /// <summary>
    /// Builds an opening for office chrono T012 with user CRPCEN 99001; chronoMicen stays null for
    /// projects that do not need a deposited deed.
    /// </summary>
    private OuvrirDossierContractParameter Dossier(TypeProjetSignature type, string chronoMicen = null)
    {
        var key = new Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.DossierMicenKeyParametres();
        // The key's project type decides which argument block the service reads: ActeDeposeArgs,
        // ActeASignerArgs, MentionDepotArgs or CopieExecutoirePapierArgs.
        key.InitialiseAutresProjets(type, "T012");
        var dossier = new DossierMicenParametres
        {
            Key = key, Environnement = Environnement.Test, LieuStockage = LieuStockage.Archive, RoleUtilisateur = RoleNotaire.NotaireInstrumentaire, CrpcenUtilisateur = "99001",
            ActeDeposeArgs = new ArgumentsActeDepose { ChronoMicen = chronoMicen, SchemaEcaase = SchemaEcaase.EcaaseV4, NombreMentionsDeposeesConnu = true },
            GenerationCopieArgs = new ArgumentsGenerationCopie { OptionsGenerationCopie = new Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel.OptionsGenerationCopie
                { NbCopiesSimple = 1, CopieOrdonnancement = OrdonnancementCopie.ActeAnnexesMentionsMentionConformiteNotes } },
        };
        return new OuvrirDossierContractParameter(key, dossier, User(), false);
    }

    // A one-page PDF showing the text.
    private static string Pdf(string texte)
    {
        // The page content stream: Helvetica at 18 points, placed 72 units from the left and 760
        // up on an A4 MediaBox of 595 by 842.
        string contenu = "BT /F1 18 Tf 72 760 Td (" + texte + ") Tj ET";
        var objets = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", "<< /Length " + contenu.Length + " >>\nstream\n" + contenu + "\nendstream" };
        var pdf = new System.Text.StringBuilder("%PDF-1.4\n");
        var positions = new System.Collections.Generic.List<int>();
        // Object numbers run 1 to 5, and each object's start offset is recorded first; the first
        // lands at offset 9, the length of "%PDF-1.4\n", and builder length equals byte length
        // because all text is ASCII.
        for (int i = 0; i < objets.Length; i++) { positions.Add(pdf.Length); pdf.Append(i + 1).Append(" 0 obj\n").Append(objets[i]).Append("\nendobj\n"); }
        int xref = pdf.Length;
        // Six xref entries: entry 0 is the usual free head with generation 65535, and the other
        // five give the recorded offsets.
        pdf.Append("xref\n0 6\n0000000000 65535 f \n");
        // Offsets are padded to ten digits (9 becomes 0000000009) because each xref entry has a
        // fixed width.
        foreach (int p in positions) pdf.Append(p.ToString("D10")).Append(" 00000 n \n");
        // startxref points at the offset where "xref" begins, captured just before it was written.
        pdf.Append("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
        return System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(pdf.ToString()));
    }

    private static string Minute()
    {
        var xml = new System.Xml.XmlDocument();
        // Walks up from the test binary's folder to the first ancestor holding
        // Support/Part001Minute.xml, so the file is found wherever the build output sits.
        for (var d = new System.IO.DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            if (System.IO.File.Exists(System.IO.Path.Combine(d.FullName, "Support", "Part001Minute.xml"))) { xml.Load(System.IO.Path.Combine(d.FullName, "Support", "Part001Minute.xml")); break; }
        // Leaf elements only; any element whose text starts with that base64 prefix is replaced by
        // a generated PDF built from its decoded text minus the first nine characters.
        foreach (System.Xml.XmlElement e in xml.SelectNodes("//*[not(*)]"))
            if (e.InnerText.StartsWith("JVBERi0xLjQg")) e.InnerText = Pdf(System.Text.Encoding.ASCII.GetString(System.Convert.FromBase64String(e.InnerText)).Substring(9));
        // The whole rewritten XML is sent back as UTF-8 in base 64, the form both Deposer and
        // SansAnnexes take.
        return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml.OuterXml));
    }

    // The deed deposited in the back office as the deposit sends it (its flux in base 64); returns its MICEN chrono.
    private static string Deposer()
    {
        using (var client = new System.Net.WebClient())
        {
            client.Headers["Content-Type"] = "application/json";
            // Posts straight to the back office, not through the service, with office chrono T012,
            // so the deed exists before a test opens a dossier on it.
            string reponse = client.UploadString(Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase + "actes", "{\"ChronoOffice\":\"T012\",\"Flux\":\"" + Minute() + "\"}");
            // The chrono the back office assigns is what the tests pass as ChronoMicen to Dossier.
            return (string)Newtonsoft.Json.Linq.JObject.Parse(reponse)["ChronoMicen"];
        }
    }

    // The drafting software keeps the deed's annexes apart, in the dossier's annexes folder, and sends the rest of the flux.
    private static string SansAnnexes()
    {
        using (var facade = new Ralbenex.GALRONEX.Flux.Modele.FluxMinuteFacade(SchemaEcaase.EcaaseV4))
        {
            facade.FillFromBase64Value(Minute());
            // The folder path comes from the same office chrono, T012, that Dossier puts in the
            // key, so the service finds the annexes where this writes them.
            string annexes = new Ralbenex.GALRONEX.Modele.CommonModel.Dossiers.UserPathes("T012").AnnexesExternesLocalPath;
            System.IO.Directory.CreateDirectory(annexes);
            facade.ExtraireAnnexes(annexes);
            // After ExtraireAnnexes the flux no longer holds the annexes; it is returned unzipped.
            return facade.MinuteBase64NonZippeValue();
        }
    }

    [Fact]
    public async Task Dossier_OuvertPuisFerme()
    {
        // Depositing first gives a real chrono; an unknown one leads to the refusal tested next.
        Assert.True((await Connecteur().OuvrirDossierAsync(Dossier(TypeProjetSignature.CopieSimple, Deposer()))).Success);
        // The opening is handed off: the OSF tells when the dossier is open.
        while (Avis<PostEvenementSimpleContractParameter>()?.Evenement is Evenements e && e != Evenements.ProjectOpened) { }
        // Closing with another chrono is refused, and the message names the dossier that is open.
        var autre = await Connecteur().FermerDossierAsync(new FermerDossierContractParameter(User(), "0999999"));
        Assert.Equal("Le dossier ouvert dans l'OSF est le T012.", autre.ErreurMessage);
        var fermer = await Connecteur().FermerDossierAsync(new FermerDossierContractParameter(User(), "T012"));
        Assert.True(fermer.Success, fermer.ErreurMessage);
    }

    // A refused opening closes the dossier, and the OSF's window the project: another dossier may follow at once;
    // fermer then finds nothing open.
    [Fact]
    public async Task Dossier_OuvertureRefuseePuisFermerSansDossier()
    {
        // The opening is accepted at once; the unknown chrono is refused later, which shows up as
        // a SignatureCancelled notice.
        Assert.True((await Connecteur().OuvrirDossierAsync(Dossier(TypeProjetSignature.CopieSimple, "NOPE"))).Success);
        while (Avis<PostEvenementSimpleContractParameter>()?.Evenement is Evenements e && e != Evenements.SignatureCancelled) { }
        // Waits up to 10 seconds for the shared signing project to drop its model, since the close
        // happens after the notice.
        Assert.True(System.Threading.SpinWait.SpinUntil(() => Ralbenex.GALRONEX.Business.ProjetSignature.Instance.OSFModel == null, 10000));
        var fermer = await Connecteur().FermerDossierAsync(new FermerDossierContractParameter(User(), "T012"));
        Assert.Equal("Il n'y a aucun dossier ouvert dans l'OSF", fermer.ErreurMessage);
    }

    // The deed to sign is checked by the Rules and its answer comes back as a validation notice.
    [Fact]
    public async Task ValiderActe_AvisDeValidationAvecLesReglesEchouees()
    {
        // A DR project validates the deed to sign from ActeASignerArgs, which gets the flux
        // without annexes.
        var acte = Dossier(TypeProjetSignature.DR);
        acte.DossierMicenParametres.ActeASignerArgs = new ArgumentsActeASigner { ActeImparfait = SansAnnexes(), SchemaEcaase = SchemaEcaase.EcaaseV4 };
        Assert.True((await Connecteur().ValiderActeASignerAsync(acte)).Success);
        var avis = Avis<PostValidationContractParameter>();
        // The call succeeds but the notice reports the deed invalid, listing the failed rule in
        // ErreurDetails.
        Assert.False(avis.ActeASignerValide);
        Assert.Contains("Des notaires des recueils ne sont pas identifiés", avis.ErreurDetails);
    }

    [Fact]
    public async Task ValiderMention_SurUnActeDepose()
    {
        // Called only to write the deed's annexes into the T012 annexes folder; the returned flux
        // is not used.
        SansAnnexes();
        var mention = Dossier(TypeProjetSignature.MentionPosterieureASigner, Deposer());
        string xml = "<MentionDepot xmlns=\"http://ecaase.real.not/2016/04\"><DonneesTechniquesMention /><MentionPosterieure id=\"MEN2\"><DonneesSignees><MentionMetadonnees>"
            + "<DateEtablissement>0001-01-01T00:00:00</DateEtablissement><Nature>Publicité foncière</Nature><Libelle>Publicité foncière</Libelle></MentionMetadonnees>"
            + "<CorpsMention><ImageCorps>" + Pdf("Mention") + "</ImageCorps></CorpsMention></DonneesSignees></MentionPosterieure></MentionDepot>";
        // The mention XML goes in as UTF-8 base 64, like the deed flux.
        mention.DossierMicenParametres.MentionDepotArgs = new ArgumentsMentionDepot { MentionDepotBase64 = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml)), SchemaEcaase = SchemaEcaase.EcaaseV4 };
        var reponse = await Connecteur().ValiderMentionASignerAsync(mention);
        Assert.True(reponse.Success, reponse.ErreurMessage + " " + reponse.FriendlyErreurMessage);
    }

    // A one-page PDF/A (its font embedded) showing the text.
    private static string PdfA(string texte)
    {
        // A random file name in the temp folder keeps repeated calls from clashing.
        string chemin = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".pdf");
        using (var doc = new pdftron.PDF.PDFDoc())
        {
            var page = Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper.CreatePageA4(doc);
            using (var builder = new pdftron.PDF.ElementBuilder())
            using (var writer = new pdftron.PDF.ElementWriter())
            {
                writer.Begin(page);
                // The System.Drawing.Font only names the face; the text size comes from the 12
                // given to CreateTextBegin.
                writer.WriteElement(builder.CreateTextBegin(pdftron.PDF.Font.CreateTrueTypeFont(doc.GetSDFDoc(), new System.Drawing.Font("Times New Roman", 1f), true, true), 12));
                var ligne = builder.CreateTextRun(texte);
                ligne.SetTextMatrix(1, 0, 0, 1, 72, 780);
                writer.WriteElement(ligne);
                writer.WriteElement(builder.CreateTextEnd());
                writer.End();
            }
            doc.PagePushBack(page);
            // e_remove_unused drops objects the page does not refer to before the file is
            // converted.
            doc.Save(chemin, pdftron.SDF.SDFDoc.SaveOptions.e_remove_unused);
        }
        // SaveAsPdfA writes a converted copy into the temp folder and returns its path, whose
        // bytes come back as base 64.
        return System.Convert.ToBase64String(System.IO.File.ReadAllBytes(Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper.SaveAsPdfA(System.IO.Path.GetTempPath(), chemin)));
    }

    // An enforceable copy and its delivery mention, ready to be deposited, are validated as the note is: the notary's stamp
    // goes where both show [CARTOUCHE]; a copy without that place is refused.
    [Fact]
    public async Task ValiderCopieExecutoire_PreteAEtreDeposee()
    {
        string chrono = Deposer();
        // One deposited chrono serves both calls; only the copy's PDF changes between them.
        OuvrirDossierContractParameter Executoire(string copie)
        {
            var p = Dossier(TypeProjetSignature.CopiesExecutoiresPapier, chrono);
            p.DossierMicenParametres.CopieExecutoirePapierArgs = new ArgumentsCopieExecutoirePapier
                { CopieExecutoire = System.Convert.FromBase64String(copie), Destinataire = "Maître Durand", NumPageCartoucheMention = 1, SchemaEcaase = SchemaEcaase.EcaaseV4 };
            string xml = "<MentionDepot xmlns=\"http://ecaase.real.not/2016/04\"><DonneesTechniquesMention /><MentionPosterieure id=\"MEN2\"><DonneesSignees><MentionMetadonnees>"
                + "<DateEtablissement>0001-01-01T00:00:00</DateEtablissement><Nature>Publicité foncière</Nature><Libelle>Publicité foncière</Libelle></MentionMetadonnees><CorpsMention>"
                + "<TexteCorps>Délivrée à Maître Durand [CARTOUCHE]</TexteCorps><ImageCorps>" + PdfA("Delivree a Maitre Durand [CARTOUCHE]") + "</ImageCorps></CorpsMention></DonneesSignees></MentionPosterieure></MentionDepot>";
            p.DossierMicenParametres.MentionDepotArgs = new ArgumentsMentionDepot
                { MentionDepotBase64 = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml)), MentionPreteAEtreDeposee = true, SchemaEcaase = SchemaEcaase.EcaaseV4 };
            return p;
        }
        // Both the copy and the mention text show [CARTOUCHE], so validation succeeds.
        var valide = await Connecteur().ValiderCopieExecutoireAsync(Executoire(PdfA("Copie executoire [CARTOUCHE]")));
        Assert.True(valide.Success, valide.ErreurMessage + " " + valide.FriendlyErreurMessage);
        // Here only the mention has the marker, so the copy is refused with a message about its
        // signature stamp.
        var refus = await Connecteur().ValiderCopieExecutoireAsync(Executoire(PdfA("Copie executoire")));
        Assert.False(refus.Success);
        Assert.Contains("cartouche de signature de la copie exécutoire", refus.FriendlyErreurMessage);
    }

    // The notary's key may get the deed: its full simple copy comes back as a document notice.
    [Fact]
    public async Task CopieSimple_AvisDeDocument()
    {
        // The call only starts the job; the PDF comes back later as a document notice.
        Assert.True((await Connecteur().GetCopieSimpleIntegraleAsync(Dossier(TypeProjetSignature.CopieSimple, Deposer()))).Success);
        var document = Avis<PostDocumentContractParameter>();
        Assert.NotNull(document?.Document);
        // The first four bytes of the decoded document must be the PDF header.
        Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(System.Convert.FromBase64String(document.Document)).Substring(0, 4));
    }

    [Fact]
    public async Task SeanceADistance_DuDebutALaFin()
    {
        // A session for one notary office, 12345, the same office as the test card.
        var init = new Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.InitialisationSeance
            { Objet = "Vente", DateInitialisation = new Ralbenex.GALRONEX.Services.DataContracts.Types.WCFDateTime(System.DateTime.Now),
              CrpcenNpListe = new Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.InitialisationSeanceCrpcenNps() };
        init.CrpcenNpListe.Ajouter(new Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.InitialisationSeanceCrpcenNp("12345"));
        var c = Connecteur();
        var seance = await c.InitialiserSeanceADistanceAsync(new InitialiserSeanceADistanceContractParameter("12345", "T012", User(), Environnement.Test, init));
        Assert.True(seance.Success, seance.ErreurMessage);
        string id = seance.IdSeance;
        // The new session must show up in the office's list before it is driven through its
        // states.
        Assert.Contains((await c.ListeSeancesSignatureADistanceAsync(new ListeSeancesSignatureADistanceContractParameter(User(), Environnement.Test, null))).ListeSeances.Liste, s => s.SeanceId == id);
        // Each step relies on the one before it: starting puts the session EnSignature, then it is
        // suspended, reactivated and deleted.
        Assert.True((await c.DemarrerSeanceADistanceAsync(new DemarrerSeanceADistanceContractParameter("12345", id, "T012", User(), Environnement.Test))).Success);
        Assert.Equal(EtatSeanceSignatureADistance.EnSignature, (await c.GetEtatSeanceADistanceAsync(new GetEtatSeanceADistanceContractParameter("T012", User(), Environnement.Test, id))).Etat);
        Assert.True((await c.SuspendreSeanceADistanceAsync(new SuspendreSeanceADistanceContractParameter("12345", id, "T012", User(), Environnement.Test))).Success);
        Assert.True((await c.ReactiverSeanceADistanceAsync(new ReactiverSeanceADistanceContractParameter("12345", id, "T012", User(), Environnement.Test))).Success);
        Assert.True((await c.SupprimerSeanceADistanceAsync(new SupprimerSeanceADistanceContractParameter("12345", id, "T012", User(), Environnement.Test))).Success);
        // A second delete of the same id is refused, because the session is already gone.
        Assert.False((await c.SupprimerSeanceADistanceAsync(new SupprimerSeanceADistanceContractParameter("12345", id, "T012", User(), Environnement.Test))).Success);
    }
}
