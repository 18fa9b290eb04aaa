using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Tests.Support;
using Xunit;
using ZalsaRen.WinNotaires.Signature;

namespace Tests
{
    /// <summary>
    /// The signature service is reached as on a remote-desktop workstation: published by .NET Remoting on
    /// 127.0.0.1:9090 (the host's part) with CITRIX=OUI in the WinNotaires ini. The card is a card file of the
    /// TShl_CSN stand-in (TSHL_CARD); the TrustyPack version is read from the registry.
    /// </summary>
    [Collection("CarteDeSignature")]
    public class Part055Tests : IDisposable
    {
        const string Notaire = "CN=Maitre Jean Test (12345670123), O=Notaires";
        const string Collaborateur = "CN=Paul Clerc (12345671456), O=Notaires";
        const string Flux = "<?xml version=\"1.0\" encoding=\"utf-8\"?><teleacte><acte>vente</acte><acte>pret</acte><annexe>plan</annexe></teleacte>";

        /// <summary>
        /// One ini path serves every instance of the run. The Guid keeps it apart from other runs,
        /// and the static constructor writes its content once.
        /// </summary>
        static readonly string Ini = Path.Combine(Path.GetTempPath(), "winnot-" + Guid.NewGuid().ToString("N") + ".ini");
        /// <summary>
        /// A field initializer runs before the constructor body replaces WinIni, so this holds the
        /// previous value for Dispose to put back.
        /// </summary>
        readonly string _ini = ParametresIni.WinIni;

        // The ini and the card of a test go with it.
        public Part055Tests() { ParametresIni.WinIni = Ini; }

        public void Dispose()
        {
            ParametresIni.WinIni = _ini;
            // Unsets the card path, so no card variable carries over to the next test; its own
            // UseCard sets one again.
            Environment.SetEnvironmentVariable("TSHL_CARD", null);
        }

        static Part055Tests()
        {
            NativeStandIns.Load();
            File.WriteAllText(Ini, "[QUAVODEX]\r\nCITRIX=OUI\r\n");
            // A second channel with the same name would make RegisterChannel throw, so an existing
            // tcp channel is reused.
            if (ChannelServices.GetChannel("tcp") == null)
            {
                // The TcpChannel type is loaded by assembly-qualified name and built by reflection
                // through its (properties, client sink provider, server sink provider)
                // constructor. The two nulls leave the default providers.
                Type tcp = Type.GetType("System.Runtime.Remoting.Channels.Tcp.TcpChannel, System.Runtime.Remoting, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", true);
                // bindTo keeps the listener on the loopback address, and the false argument
                // registers the channel without security.
                ChannelServices.RegisterChannel((IChannel)Activator.CreateInstance(tcp, new Hashtable { ["port"] = 9090, ["bindTo"] = "127.0.0.1" }, null, null), false);
            }
            // 042's signature-book test may have published it already.
            if (!RemotingConfiguration.GetRegisteredWellKnownServiceTypes().Any(t => t.ObjectUri == "SignatureService.rem"))
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(SignatureServiceFactory), "SignatureService.rem", WellKnownObjectMode.Singleton);
        }

        /// <summary>
        /// Each call writes a new folder, so one card's files never mix with another's. The card
        /// lists DN, policy OIDs separated by ';', one extension, CERTINFO and the seal file named
        /// relative to the card folder.
        /// </summary>
        static void UseCard(string dn, string trustyPack = "2.3.5", string policies = "1.2.250.1.78.1.1.3.1.3.1.2.2.3.1;1.2.250.1.78.1.1.3.1.3.1.1.8")
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\TrustyCom\TrustyPack\lastinstall"))
                key.SetValue("Version", trustyPack);
            string dir = Path.Combine(Path.GetTempPath(), "carte-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "sceau.gif"), new byte[] { 0x47, 0x49, 0x46 });
            File.WriteAllText(Path.Combine(dir, "carte.txt"), "DN=" + dn + "\nPOLICIES=" + policies + "\nEXTENSIONS=1.3.6.1.5.5.7.1.3\nCERTINFO=64\nSCEAU=sceau.gif\n");
            Environment.SetEnvironmentVariable("TSHL_CARD", Path.Combine(dir, "carte.txt"));
            // Called only after the registry value and the variable have changed, so the reset
            // happens with the new card already in place.
            Signature.ReleaseSession();
        }

        [Fact]
        public void FluxSignedByNotaryAndCollaboratorIsCheckedAndUnsignedRejected()
        {
            UseCard(Notaire);
            string signe = Signature.AddBaliseSignatureNotaire(Flux, "acte", "sigNotaire", 0);
            UseCard(Collaborateur);
            signe = Signature.AddSignatureCollaborateur(signe, "sigCollab", "Lyon", "69001");

            // every <acte> element gets the notary's signature (sigNotaire, sigNotaire2), then the whole flux the collaborator's
            Assert.Equal(new[] { "sigNotaire", "sigNotaire2", "sigCollab" }, Regex.Matches(signe, "dsig:Signature [^>]*Id=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
            // The address line is built from the last two arguments as postal code, city, then
            // FRANCE.
            Assert.Contains("69001 Lyon FRANCE", signe);
            Signature.CheckSignature(signe);
            // The unsigned flux has no signature element, so the check throws and the message
            // contains introuvable.
            var ex = Assert.Throws<ApplicationException>(() => Signature.CheckSignature(Flux));
            Assert.Contains("introuvable", ex.Message);
        }

        [Fact]
        public void NotaryIsReadFromTheCardIdentifier()
        {
            UseCard(Collaborateur);
            // The result is the digits between parentheses in the card DN, 12345671456 for the
            // collaborator.
            Assert.Equal("12345671456", Signature.IdCarte());
            Assert.False(Signature.IsNotaire());
            UseCard(Notaire);
            Assert.True(Signature.IsNotaire());
            // This passes with the default policies that UseCard writes.
            Assert.True(Signature.checkPolitique_de_certification_REAL_déposé_PSCE());
        }

        [Fact]
        public void QualifiedCertificateFollowsTheConfiguredOids()
        {
            UseCard(Notaire);
            // A null argument with the default policies gives a qualified card.
            Assert.True(Signature.IsCertificatQualifieNotaire(null));
            // Both policy OIDs differ from the card's defaults, so the default card fails this
            // set. A card written with exactly these two OIDs passes it, even with 9.9 as the last
            // two values.
            var evaluationSeule = new CertificatOID("1.3.6.1.5.5.7.1.3", "1.2.250.1.78.1.3.3.1.3.1.2.2.3.1", "1.2.250.1.78.1.3.3.1.3.1.1.8", "9.9", "9.9");
            Assert.False(Signature.IsCertificatQualifieNotaire(evaluationSeule));
            UseCard(Notaire, policies: "1.2.250.1.78.1.3.3.1.3.1.2.2.3.1;1.2.250.1.78.1.3.3.1.3.1.1.8");
            Assert.True(Signature.IsCertificatQualifieNotaire(evaluationSeule));
        }

        [Fact]
        public void QualifiedCertificateWithOnlyTheEvaluationOidsConfigured()
        {
            UseCard(Notaire, policies: "1.2.250.1.78.1.3.3.1.3.1.2.2.3.1;1.2.250.1.78.1.3.3.1.3.1.1.8");
            // Empty last two values still pass when the card holds the first two policy OIDs.
            var evaluation = new CertificatOID("1.3.6.1.5.5.7.1.3", "1.2.250.1.78.1.3.3.1.3.1.2.2.3.1", "1.2.250.1.78.1.3.3.1.3.1.1.8", "", "");
            Assert.True(Signature.IsCertificatQualifieNotaire(evaluation));
        }

        [Fact]
        public void TrustyPack1HasNoCertificateCheckNorImages()
        {
            // Version value 1.0.3 makes the certificate check throw and the image read return
            // false. The second UseCard restores the default version for the read that succeeds.
            UseCard(Notaire, "1.0.3");
            Assert.Throws<InvalidOperationException>(() => Signature.IsCertificatQualifieNotaire(null));
            byte[] sceau = null, signature = null;
            Assert.False(Signature.GetGifImage(ref sceau, ref signature));
            UseCard(Notaire);
            Assert.True(Signature.GetGifImage(ref sceau, ref signature));
            // The seal file UseCard writes holds three bytes, and all three come back.
            Assert.Equal(3, sceau.Length);
        }

        [Fact]
        public void NoCardMakesTheSignatureFail()
        {
            UseCard(Notaire);
            // Overrides the path UseCard set with one that does not exist, then resets the session
            // so that path is the one used.
            Environment.SetEnvironmentVariable("TSHL_CARD", "/nonexistent/carte.txt");
            Signature.ReleaseSession();
            var ex = Assert.Throws<ApplicationException>(() => Signature.AddSignatureCollaborateur(Flux, "sigCollab", "Lyon", "69001"));
            Assert.StartsWith("La signature du flux a échoué", ex.Message);
        }
    }
}
