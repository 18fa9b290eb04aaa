/*
 * Tests proof rendering through PreuvesHelper, folder creation through Util, and the OSF callback
 * server. The XSL tests write a proof XML into a GUID-named folder and run the transform. They
 * then look in the HTML written beside the XML for the proof's title and for values copied from
 * the XML. Save writes the XML first and then the HTML at GetHtmlPath. The folder test forces a
 * failure by placing a folder under an existing file. The callback test subscribes to the
 * singleton server, posts an error notice, forces a restart and posts again.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.WCFContract;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.WinNotaires.AAE.Services;
using Xunit;

public class Part039Tests
{
    private static string Xml(string dir)
    {
        Directory.CreateDirectory(dir);
        string xml = Path.Combine(dir, "PreuveDepot.xml");
        // The chrono and title in this XML are the values the rendered HTML is expected to repeat.
        File.WriteAllText(xml, "<PreuveDepot><ChronoMicen>2026-000123</ChronoMicen><Acte><Titre>Vente DURAND</Titre></Acte></PreuveDepot>");
        return xml;
    }

    [Fact]
    public void Proof_IsRenderedToHtmlBesideTheXml()
    {
        // A new GUID folder on each run stops a PreuveDepot.html left by an earlier run from
        // passing the asserts.
        string dir = Path.Combine(Path.GetTempPath(), "winnot039-tests", Guid.NewGuid().ToString("N"));
        string xml = Xml(dir);
        // The first argument is a temp folder that Xml never created; the output is expected as
        // PreuveDepot.html next to the XML, not inside that folder.
        PreuvesHelper.TransformXSL(Path.Combine(dir, "temp"), xml, PreuvesHelper.VersionXSL.V4, PreuvesHelper.PreuveType.AttestationSignatureNote);
        string html = File.ReadAllText(Path.Combine(dir, "PreuveDepot.html"));
        Assert.Contains("Attestation de signature de la note", html);
        Assert.Contains("2026-000123", html);
        Assert.Contains("Vente DURAND", html);
    }

    [Fact]
    public void Save_WritesTheXmlThenTheHtml_UnknownVersionIsRefused()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot039-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string xml = Path.Combine(dir, Constantes.DocPreuveDepot);
        // Save takes the XML text itself, writes it to the given path, and then renders the HTML
        // whose path GetHtmlPath derives from it.
        PreuvesHelper.Save(Path.Combine(dir, "temp"), xml, "<Preuve><Office>99001</Office></Preuve>", PreuvesHelper.VersionXSL.V1, PreuvesHelper.PreuveType.PreuveDepotMention);
        Assert.Contains("Preuve de dépôt de la mention", File.ReadAllText(PreuvesHelper.GetHtmlPath(xml)));
        // 9 is cast to VersionXSL to pass a version the helper does not handle, and TransformXSL
        // is expected to reject it with ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() =>
            PreuvesHelper.TransformXSL(Path.Combine(dir, "temp"), xml, (PreuvesHelper.VersionXSL)9, PreuvesHelper.PreuveType.PreuveDepotActe));
    }

    // The folders of the OSF (040's paths) are made through it: one that can't be made is reported with its name.
    [Fact]
    public void CreateDirectoryIfNotExist_NamesTheFolderItCouldNotMake()
    {
        // GetTempFileName creates a real file, so no folder can be made beneath it, and
        // CreateDirectoryIfNotExist has to take its error path.
        string fichier = Path.GetTempFileName();
        string dir = Path.Combine(fichier, "sous-dossier");
        try
        {
            var ex = Assert.Throws<ApplicationException>(() => Util.CreateDirectoryIfNotExist(dir));
            // The message ends with the full path that failed, and the original exception is kept
            // as the inner exception.
            Assert.Equal("Une erreur s'est produite pendant la création du répertoire " + dir, ex.Message);
            Assert.NotNull(ex.InnerException);
        }
        finally { File.Delete(fichier); }
    }

    // A notice the OSF posts to the callback server reaches the server's own subscribers, who stay subscribed when
    // the server is restarted by force.
    [Fact]
    public async Task CallbackServer_RelaysTheNoticesItReceives_AlsoAfterAForcedRestart()
    {
        // Instance is a shared singleton, so the handler added below stays attached to it; the
        // finally block disposes the server for the tests that follow.
        var serveur = CallbackOSFServeur.Instance;
        PostErreurContractParameter recu = null;
        // The handler records the parameter and calls SetSuccess, and the test then expects the
        // sender's reply to report Success.
        serveur.OnErreur += (p, r) => { recu = p; r.SetSuccess(); };
        try
        {
            serveur.Start();
            var erreur = new PostErreurContractParameter("OFF-39", null, Evenements.GETACTE, Erreurs.ErreurGax, "refus");
            Assert.True((await WebRequestHelper.SendAsync(serveur.OSFCallbackBaseAddress, "/PostErreurAsync", erreur)).Success);
            // The null-conditional lets a missed notice fail the comparison instead of throwing.
            Assert.Equal(Erreurs.ErreurGax, recu?.CodeErreur);

            // Cleared so the next assertion can only pass on a notice received after the restart.
            recu = null;
            // Start(true) forces the restart; the OnErreur subscription made above is expected to
            // survive it.
            serveur.Start(true);
            Assert.True((await WebRequestHelper.SendAsync(serveur.OSFCallbackBaseAddress, "/PostErreurAsync", erreur)).Success);
            Assert.Equal("OFF-39", recu?.ChronoOffice);
        }
        finally { serveur.Dispose(); }
    }
}
