using System.Threading.Tasks;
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
