/*
 * Signs a sale-deed filing with a notary's card and checks the signed flux, once through
 * TrustySign and once through OpenTrust. It also checks that a card refused as not qualified
 * cannot sign a requisition or a Perval deed, while a second card can. Each case sets up its card
 * and releases the provider's session. It then switches ParametresIni.OTActif to that provider and
 * restores the setting in finally. Dispose clears both card variables and puts the TrustyPack
 * registry version back.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Tests.Support;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Xunit;

// Part 048's sale-deed filing signed (the `depot-signer` example job): the deed text drafted in Word (Word 2003 XML) read by
// XmlActeParser, signed by the notary's card (TrustySign through the TShl_CSN stand-in, or
// OpenTrust through its SDK stand-in), then the whole flux, checked against the 2009 schemas.
[Collection("WinnotDatabase")]
public class Part048SignatureTests : IClassFixture<Part048Database>, IDisposable
{
    private const string TrustyPack = @"Software\TrustyCom\TrustyPack\lastinstall";
    /// <summary>
    /// The TrustyPack version as it stood before the case ran; it is null when the key or the value
    /// is absent, and Dispose then deletes the value again.
    /// </summary>
    private readonly object _version = Registry.LocalMachine.OpenSubKey(TrustyPack)?.GetValue("Version");

    public Part048SignatureTests(Part048Database db) { }

    // The card chosen by a case goes with it; the TrustyPack version goes back as it was.
    public void Dispose()
    {
        Environment.SetEnvironmentVariable("TSHL_CARD", null);
        Environment.SetEnvironmentVariable("OPENTRUST_CARD", null);
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(TrustyPack))
            if (_version == null) key.DeleteValue("Version", false); else key.SetValue("Version", _version);
    }

    [Theory]
    [InlineData(false, "R0lGODlh")] // TrustySign card (055)
    [InlineData(true, "R0lGOA==")]  // OpenTrust card (056), the office's default setting
    public void SaleFilingDeedAndFluxAreSignedByTheNotarysCardOnceOnly(bool openTrust, string sceau)
    {
        NativeStandIns.Load();
        string dir = Path.Combine(Path.GetTempPath(), "p048s_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        if (openTrust)
        {
            TestCard.Make(TestCard.NotaireDN, TestCard.PolicesProduction, true, "SCEAU", "GRAPHSIG");
            ZalsaRen.WinNotaires.SignatureOT.Signature.ReleaseSession();
        }
        else
        {
            // The TrustySign path needs a TrustyPack version in the registry, plus a card file
            // found through TSHL_CARD. That file lists the DN, the policies and the seal and
            // signature image files written beside it.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(TrustyPack))
                key.SetValue("Version", "2.3.5");
            File.WriteAllBytes(Path.Combine(dir, "sceau.gif"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 });
            File.WriteAllBytes(Path.Combine(dir, "signature.gif"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x37, 0x61 });
            File.WriteAllText(Path.Combine(dir, "carte.txt"), "DN=CN=Maitre Jean Test (12345670123), O=Notaires\nPOLICIES=1.2.250.1.78.1.1.3.1.3.1.2.2.3.1;"
                + "1.2.250.1.78.1.1.3.1.3.1.1.8\nEXTENSIONS=1.3.6.1.5.5.7.1.3\nCERTINFO=16\nSCEAU=sceau.gif\nGRAPHSIG=signature.gif\n");
            Environment.SetEnvironmentVariable("TSHL_CARD", Path.Combine(dir, "carte.txt"));
            ZalsaRen.WinNotaires.Signature.Signature.ReleaseSession();
        }
        string acte = Path.Combine(dir, "acte.xml");
        // The deed is a Word 2003 XML document with one paragraph inside date-redacteur. Its text
        // must come out as the first par element of the signed flux's texte-acte.
        File.WriteAllText(acte, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:wordDocument xmlns:w=\"http://schemas.microsoft.com/office/word/2003/wordml\" "
            + "xmlns:ns0=\"http://schemas.quavodex.fr/acte-vente-simple\"><w:body><ns0:acte><ns0:partieNormalisee><ns0:date-redacteur><w:p><w:r><w:t>"
            + "L'an deux mille vingt-six</w:t></w:r></w:p></ns0:date-redacteur></ns0:partieNormalisee></ns0:acte></w:body></w:wordDocument>");
        // The registry office 7504P01 is saved only when GetSages does not find it.
        if (ZalsaRen.WinNotaires.Business.CodeSages.GetSages("7504P01") == null)
            new ZalsaRen.WinNotaires.Business.CodeSages { Code = "7504P01", Nom = "SPF PARIS 4" }.Save();

        DepotActeVente depot = Part048CoutDepotTests.Depot(250000m);
        depot.TypeDeDepot = TypeDepot.VenteSansPvi;
        depot.TexteActe = XmlActeParser.GetTexteActe(acte);
        depot.TexteActe.Version = depot.VersionCH;
        depot.Redacteur.Nom = "Maître Jean TEST";
        depot.Redacteur.LieuResidence = "PARIS";
        depot.Usager.Adresse_usager.Commune = "PARIS";
        depot.DepotActeDeVente.ExtraitM1Collection.Add(new ExtraitM1 { Numero = "2026-1", Date = DateTime.Today.AddMonths(-1) });
        depot.DepotCalculCoutTotalAuto();
        // OTActif chooses the signing provider for the calls below. It is a shared setting, so
        // finally restores it even when a signature throws.
        bool otActif = ParametresIni.OTActif;
        ParametresIni.OTActif = openTrust;
        try
        {
            Assert.True(DepotSend.SignerActeVente(depot, false, () => false));
            // Signing the same deed a second time throws ApplicationException, so the deed keeps
            // one signature. SignerDepot then signs the whole flux.
            Assert.Throws<ApplicationException>(() => DepotSend.SignerActeVente(depot, false, () => false)); // already signed
            Assert.True(DepotSend.SignerDepot(depot));
        }
        finally
        {
            ParametresIni.OTActif = otActif;
        }
        // Each signed flux is checked by the provider that produced it.
        if (openTrust)
            ZalsaRen.WinNotaires.SignatureOT.Signature.CheckSignature(depot.FluxSigne);
        else
            ZalsaRen.WinNotaires.Signature.Signature.CheckSignature(depot.FluxSigne);
        XDocument flux = XDocument.Parse(depot.FluxSigne);
        XElement texte = flux.Descendants().Single(e => e.Name.LocalName == "texte-acte");
        Assert.Equal("L'an deux mille vingt-six", texte.Descendants().First(e => e.Name.LocalName == "par").Value);
        Assert.Equal(sceau, texte.Elements().Single(e => e.Name.LocalName == "image-sceau").Value); // the card's seal
        // The flux must hold exactly two Signature elements, in this order: sigActe for the deed,
        // then sigFlux for the flux.
        Assert.Equal(new[] { "sigActe", "sigFlux" }, flux.Descendants().Where(e => e.Name.LocalName == "Signature").Select(e => (string)e.Attribute("Id")));
    }

    // A requisition signed as notary (FluxRequisitionSend) and a Perval deed (046) go through 048's rule as the filing
    // above: a card of the office whose certificate is not qualified is refused; a qualified one signs the requisition's flux.
    [Fact]
    public void RequisitionAndPervalSignaturesRefuseACertificateThatIsNotQualified()
    {
        NativeStandIns.Load();
        // The first card has no organisation in its DN and is made with its flag false. Both
        // signing paths reject it with a message containing "pas qualifié".
        TestCard.Make("/CN=Maitre Jean Test/OU=Notaire/serialNumber=75001670123", TestCard.PolicesProduction, false, "SCEAU", "GRAPHSIG");
        ZalsaRen.WinNotaires.SignatureOT.Signature.ReleaseSession();
        string crpcen = ParametresEtude.Current.Crpcen;
        bool openTrust = ParametresIni.OTActif;
        // CRPCEN 75001 matches the start of both cards' serialNumber. The CRPCEN and OTActif are
        // shared settings, so finally puts both back.
        ParametresEtude.Current.Crpcen = "75001";
        ParametresIni.OTActif = true;
        try
        {
            var requisition = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(
                new Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF(1, 1) { CodeSages = "4504P01", Titre = "Réquisition" });
            Assert.Contains("pas qualifié", Assert.Throws<ApplicationException>(() => requisition.Signer(ZalsaRen.WinNotaires.Planete.Services.Helper.userRoleEnum.notaire)).Message);
            Assert.Contains("pas qualifié", Assert.Throws<ApplicationException>(() => new Ralbenex.WinNotaires.PervalBien.Business.DepotPerval().SignerBaliseActeVente(() => true)).Message);
            // The second card is made with the flag true and has an organisation in its DN. With
            // it the same requisition signs, and its signed flux holds a Reference to #idFlux.
            TestCard.Make("/O=Notaires de France/CN=Maitre Jean Test (75001670123)/serialNumber=75001670123", TestCard.PolicesProduction, true, "SCEAU", "GRAPHSIG");
            ZalsaRen.WinNotaires.SignatureOT.Signature.ReleaseSession();
            Assert.True(requisition.Signer(ZalsaRen.WinNotaires.Planete.Services.Helper.userRoleEnum.notaire));
            Assert.Contains("#idFlux", XDocument.Parse(requisition.Requisition.FluxSigne).Descendants().Where(e => e.Name.LocalName == "Reference").Select(e => (string)e.Attribute("URI")));
        }
        finally
        {
            ParametresEtude.Current.Crpcen = crpcen;
            ParametresIni.OTActif = openTrust;
        }
    }
}
