using System.Threading.Tasks;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.WCFContract;
using Xunit;

public class Part012Tests
{
    [Fact]
    public async Task CallbackHostReceivesDocument()
    {
        using (var callback = new WCFConnecteurCallback())
        {
            PostDocumentContractParameter received = null;
            callback.OnDocumentReceived += (p, r) => { received = p; r.SetSuccess(); };
            callback.InitializeServiceHostManager();
            var sent = new PostDocumentContractParameter("OFF-1", NatureDocument.CopieSimpleIntegraleComplete, "ID-1", "UERGLTE=", null, null, 7);
            var result = await WebRequestHelper.SendAsync(callback.BaseAddressLRA, "/PostDocumentAsync", sent);
            Assert.True(result.Success, result.Erreur);
            Assert.Equal("ID-1", received?.IdentifiantDocument);
            Assert.Contains("\"Success\":true", result.StringValue);
        }
    }

    [Fact]
    public async Task ConnecteurReportsUnreachableServiceInReply()
    {
        string address = ServicesAddresses.WCFBaseAddressOSF("127.0.0.1", ServicesAddresses.FindFreePort().ToString());
        // REST through the operation's switch, and the JSON post (HttpPostJson) that Ping always takes.
        var etat = await new WCFConnecteur(CommunicationTechnology.REST, address).GetEtatNoteAsync(new GetEtatNoteContractParameter());
        var ping = await new WCFConnecteur(CommunicationTechnology.Auto, address).PingAsync(new PingContractParameter());
        Assert.False(etat.Success);
        Assert.NotNull(etat.ErreurMessage);
        Assert.False(ping.Success);
        Assert.NotNull(ping.ErreurMessage);
    }

    [Fact]
    public async Task ConnecteurWithoutChannelLeavesReplyEmpty()
    {
        var reponse = await new WCFConnecteur(CommunicationTechnology.Auto, null).GetEtatNoteAsync(new GetEtatNoteContractParameter());
        Assert.False(reponse.Success);
        Assert.Null(reponse.ErreurMessage);
    }
}

[CollectionDefinition("Part012Service", DisableParallelization = true)]
public class Part012ServiceCollection { }

// The service opened by its start (Program.Open) on a free port, called through WCFConnecteur over REST/JSON as the
// drafting software does; the back office is a listener of the test that answers every request with one reply and
// keeps the paths it was asked (its address is one setting for the whole process, hence the collection).
[Collection("Part012Service")]
public class Part012ServiceTests : System.IDisposable
{
    private static readonly System.Lazy<string> Adresse = new System.Lazy<string>(() =>
    {
        string port = ServicesAddresses.FindFreePort().ToString();
        // (through reflection: the tests do not reference System.ServiceModel, the type Open returns)
        typeof(Ralbenex.GALRONEX.WCFContract.Host.Program).GetMethod("Open").Invoke(null, new object[] { port });
        return ServicesAddresses.WCFBaseAddressOSF(null, port);
    });
    private readonly WCFConnecteurCallback _callback = new WCFConnecteurCallback();
    private readonly System.Net.HttpListener _minutier = new System.Net.HttpListener();
    private readonly System.Collections.Generic.List<string> _chemins = new System.Collections.Generic.List<string>();
    private readonly string _adresseMinutier = Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase;
    private const string Preuve = "UHJldXZl";

    public Part012ServiceTests()
    {
        _callback.InitializeServiceHostManager();
        int port = ServicesAddresses.FindFreePort();
        _minutier.Prefixes.Add($"http://127.0.0.1:{port}/minutier/");
        _minutier.Start();
        Task.Run(() =>
        {
            while (_minutier.IsListening)
            {
                var contexte = _minutier.GetContext();
                lock (_chemins) _chemins.Add(contexte.Request.Url.PathAndQuery);
                byte[] corps = System.Text.Encoding.UTF8.GetBytes("{\"Etat\":\"Depose\",\"Preuve\":\"" + Preuve + "\"}");
                contexte.Response.StatusCode = 200;
                contexte.Response.OutputStream.Write(corps, 0, corps.Length);
                contexte.Response.Close();
            }
        });
        Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = $"http://127.0.0.1:{port}/minutier";
    }

    public void Dispose()
    {
        Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = _adresseMinutier;
        _minutier.Close();
        _callback.Dispose();
    }

    private WCFConnecteur Connecteur() => new WCFConnecteur(CommunicationTechnology.REST, Adresse.Value);

    private Ralbenex.GALRONEX.Services.DataContracts.Internal.UserParametres User() => new Ralbenex.GALRONEX.Services.DataContracts.Internal.UserParametres(
        new Ralbenex.GALRONEX.Modele.CommonModel.Logiciel(LRA.WinNot, "SSII01", "WN", "2024.1", _callback.BaseAddressLRA, Adresse.Value, true), System.DateTime.Now);

    [Fact]
    public async Task Ping_AnswersAndNotifiesTheCallbackHost()
    {
        var recu = new TaskCompletionSource<Evenements>();
        _callback.OnEvenementSimple += (p, r) => { recu.TrySetResult(p.Evenement); r.SetSuccess(); };
        var ping = await Connecteur().PingAsync(new PingContractParameter(User(), false) { BaseAddressNotificationOSF = _callback.BaseAddressLRA });
        Assert.True(ping.Success, ping.ErreurMessage);
        Assert.Same(recu.Task, await Task.WhenAny(recu.Task, Task.Delay(10000)));
        Assert.Equal(Evenements.Ping, recu.Task.Result);
    }

    [Fact]
    public async Task Dossier_OpeningIsHandedOffAndClosingNamesTheOpenDossier()
    {
        Assert.False((await Connecteur().OuvrirDossierAsync(null)).Success);
        var fermer = await Connecteur().FermerDossierAsync(new FermerDossierContractParameter(User(), "0999999"));
        Assert.False(fermer.Success);
        Assert.StartsWith("Le dossier ouvert dans l'OSF est le ", fermer.ErreurMessage);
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
        Assert.Contains("/minutier/actes/2026-M-1/notes/1/etat", _chemins);
        Assert.Contains("/minutier/actes/2026-M-1/mentions/2/etat", _chemins);
    }
}
