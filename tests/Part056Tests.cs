/*
 * Drives the SignatureOT API through the same remoting setup, with cards built by TestCard and the
 * card environment variable unset by Dispose. The static constructor first makes a notary card. It
 * then writes the ini with the remote flag, opens the tcp channel if none exists and publishes
 * SignatureServiceFactoryOT under its own URI. UseCard rebuilds the card with the production
 * policies, a true flag and the given image names, then resets the session. The tests cover a
 * two-party signature with tamper detection, the rules for a qualified notary, and optional card
 * images.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Ralbenex.WinNotaires.Data;
using Tests.Support;
using Xunit;
using ZalsaRen.WinNotaires.SignatureOT;

namespace Tests
{
    /// <summary>
    /// The signature service is reached as on a remote-desktop workstation: published by .NET Remoting on
    /// 127.0.0.1:9090 (the host's part) with CITRIX=OUI in the WinNotaires ini.
    /// </summary>
    [Collection("CarteDeSignature")]
    public class Part056Tests : IDisposable
    {
        const string Flux = "<teleacte><acte Id=\"acte1\"><prix>150000</prix></acte></teleacte>";
        static readonly string Ini = Path.Combine(Path.GetTempPath(), "winnot-" + Guid.NewGuid().ToString("N") + ".ini");
        readonly string _ini = ParametresIni.WinIni;

        // The ini and the card of a test go with it.
        public Part056Tests() { ParametresIni.WinIni = Ini; }

        public void Dispose()
        {
            ParametresIni.WinIni = _ini;
            Environment.SetEnvironmentVariable("OPENTRUST_CARD", null);
        }

        static Part056Tests()
        {
            NativeStandIns.Load();
            TestCard.Make(TestCard.NotaireDN);
            File.WriteAllText(Ini, "[QUAVODEX]\r\nCITRIX=OUI\r\n");
            if (ChannelServices.GetChannel("tcp") == null)
            {
                Type tcp = Type.GetType("System.Runtime.Remoting.Channels.Tcp.TcpChannel, System.Runtime.Remoting, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", true);
                ChannelServices.RegisterChannel((IChannel)Activator.CreateInstance(tcp, new Hashtable { ["port"] = 9090, ["bindTo"] = "127.0.0.1" }, null, null), false);
            }
            // The URI differs from the other signature service's, so both can be reached over the
            // one channel.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SignatureServiceFactoryOT), "SignatureServiceOT.rem", WellKnownObjectMode.Singleton);
        }

        static void UseCard(string subject, params string[] images)
        {
            // With no image names, the card carries no images, which the first GetGifImage in the
            // image test relies on.
            TestCard.Make(subject, TestCard.PolicesProduction, true, images);
            Signature.ReleaseSession();
        }

        [Fact]
        public void FluxSignedByNotaryAndCollaboratorIsCheckedAndTamperingRejected()
        {
            UseCard(TestCard.NotaireDN);
            string signe = Signature.AddBaliseSignatureNotaire(Flux, "acte1", "sigNotaire", 0, "Lyon", "69001");
            // The signed flux comes back without an XML declaration, though the input had none
            // either.
            Assert.DoesNotContain("<?xml", signe);
            UseCard(TestCard.CollaborateurDN);
            signe = Signature.AddSignatureCollaborateur(signe, "", "sigCollaborateur", "Lyon", "69001");

            Signature.CheckSignature(signe);
            // Changing the price 150000 to 15000 inside the signed acte makes the check throw with
            // compromise in its message. The unchanged flux passed just before.
            var ex = Assert.Throws<ApplicationException>(() => Signature.CheckSignature(signe.Replace("150000", "15000")));
            Assert.Contains("compromise", ex.Message);
        }

        [Fact]
        public void QualifiedNotaryNeedsBothRules()
        {
            UseCard(TestCard.CollaborateurDN);
            // The collaborator's certificate counts as a qualified signature certificate. It still
            // fails the notary check, so the qualified-notary result is false.
            Assert.True(Signature.IsCertificatSignatureQualifie());
            Assert.False(Signature.IsNotaire());
            Assert.False(Signature.IsCertificatQualifieNotaire());
            UseCard(TestCard.NotaireDN);
            Assert.True(Signature.IsCertificatQualifieNotaire());
            // The indications text includes the notary card's identifier, 12345670123.
            Assert.Contains("12345670123", Signature.GetIndicationsSignature("Jean Test"));
        }

        [Fact]
        public void CardImagesAreReturnedOnlyWhenPresent()
        {
            UseCard(TestCard.NotaireDN);
            byte[] sceau = null, signature = null;
            // Without images the call returns false. With SCEAU alone it returns true, fills the
            // seal and leaves the signature array null.
            Assert.False(Signature.GetGifImage(ref sceau, ref signature));
            UseCard(TestCard.NotaireDN, "SCEAU");
            Assert.True(Signature.GetGifImage(ref sceau, ref signature));
            Assert.NotNull(sceau);
            Assert.Null(signature);
        }
    }
}
