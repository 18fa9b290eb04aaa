using System;
using System.IO;
using Ralbenex.WinNotaires.AAE.Services;
using Xunit;

public class Part039Tests
{
    private static string Xml(string dir)
    {
        Directory.CreateDirectory(dir);
        string xml = Path.Combine(dir, "PreuveDepot.xml");
        File.WriteAllText(xml, "<PreuveDepot><ChronoMicen>2026-000123</ChronoMicen><Acte><Titre>Vente DURAND</Titre></Acte></PreuveDepot>");
        return xml;
    }

    [Fact]
    public void Proof_IsRenderedToHtmlBesideTheXml()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot039-tests", Guid.NewGuid().ToString("N"));
        string xml = Xml(dir);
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
        PreuvesHelper.Save(Path.Combine(dir, "temp"), xml, "<Preuve><Office>99001</Office></Preuve>", PreuvesHelper.VersionXSL.V1, PreuvesHelper.PreuveType.PreuveDepotMention);
        Assert.Contains("Preuve de dépôt de la mention", File.ReadAllText(PreuvesHelper.GetHtmlPath(xml)));
        Assert.Throws<ArgumentOutOfRangeException>(() =>
            PreuvesHelper.TransformXSL(Path.Combine(dir, "temp"), xml, (PreuvesHelper.VersionXSL)9, PreuvesHelper.PreuveType.PreuveDepotActe));
    }

    [Fact]
    public void GetRandomFileName_CreatesTheFolderAndKeepsTheExtension()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot039-tests", Guid.NewGuid().ToString("N"));
        string nom = Util.GetRandomPdfFileName(dir);
        Assert.True(Directory.Exists(dir));
        Assert.Equal(".pdf", Path.GetExtension(nom));
    }

    [Fact]
    public void CallbackServer_StartsOnce_AndDisposeGivesANewInstance()
    {
        var serveur = CallbackOSFServeur.Instance;
        serveur.Start();
        Assert.True(serveur.IsStarted);
        Assert.Contains("/MICEN/LRAService", serveur.OSFCallbackBaseAddress);
        string adresse = serveur.OSFCallbackBaseAddress;
        serveur.Start();
        Assert.Equal(adresse, serveur.OSFCallbackBaseAddress);
        serveur.Dispose();
        Assert.NotSame(serveur, CallbackOSFServeur.Instance);
        Assert.False(CallbackOSFServeur.Instance.IsStarted);
    }
}
