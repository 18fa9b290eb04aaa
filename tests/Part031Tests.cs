/*
 * Tests card signing of teleacte XML, certificate checks, image retrieval and profile enum
 * mapping. Each test programs the card with TestCard.Make, then releases the SessionHelper session
 * so later calls open a session on that card. Dispose restores both environment variables and
 * releases the session again. xUnit builds a new instance per test, so the fields capture the
 * values each test starts with. The shared collection keeps these tests from running alongside
 * others in it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ralbenex.Notaires.OpenTrust;
using Ralbenex.Notaires.OpenTrust.Enums;
using Ralbenex.Notaires.OpenTrust.Helpers;
using Tests.Support;
using Xunit;

namespace Tests
{
    // Each test puts its own card in the reader (OPENTRUST_CARD, OPENTRUST_PIN): the reader is given back as it was found.
    [Collection("CarteDeSignature")]
    public class Part031Tests : IDisposable
    {
        readonly string _carte = Environment.GetEnvironmentVariable("OPENTRUST_CARD");
        readonly string _pin = Environment.GetEnvironmentVariable("OPENTRUST_PIN");

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("OPENTRUST_CARD", _carte);
            Environment.SetEnvironmentVariable("OPENTRUST_PIN", _pin);
            SessionHelper.ReleaseSession();
        }

        /// <summary>
        /// The acte1 and annexe1 Id attributes are the signing targets. "Dupont" sits inside acte1,
        /// so replacing it alters signed content.
        /// </summary>
        const string Flux = "<?xml version=\"1.0\" encoding=\"utf-8\"?><teleacte><acte Id=\"acte1\"><parties>Dupont</parties></acte><annexe Id=\"annexe1\">plan</annexe></teleacte>";

        static void UseCard(string subject, string policies = TestCard.PolicesProduction, bool qualifie = true, params string[] images)
        {
            TestCard.Make(subject, policies, qualifie, images);
            SessionHelper.ReleaseSession();
        }

        [Fact]
        public void NotaryAndCollaboratorSignaturesVerifyAndTamperingFails()
        {
            UseCard(TestCard.NotaireDN);
            string signe = SignatureHelper.SignDocumentTeleacteNotaire(Flux, "sigNotaire", "acte1", "Lyon", "69001", false);
            // The collaborator signs the already signed output, so the document ends up carrying
            // both signatures.
            UseCard(TestCard.CollaborateurDN);
            signe = SignatureHelper.SignDocumentTeleacteCollaborateur(signe, "sigCollab", "annexe1", "Lyon", "69001", false);

            // DNs come back in document order, notary first.
            Assert.True(SignatureHelper.VerifySignatures(signe, out List<string> dns));
            Assert.Equal(2, dns.Count);
            Assert.Contains("12345670123", dns[0]);
            Assert.Contains("12345671456", dns[1]);
            // The xad: prefix is removed so the check holds whether or not the element carries it.
            Assert.Contains("<ClaimedRole>Notaire</ClaimedRole>", signe.Replace("xad:", ""));

            string falsifie = signe.Replace("Dupont", "Durand");
            // One broken signature makes the whole check fail and returns an empty DN list, not a
            // list short of one entry.
            Assert.False(SignatureHelper.VerifySignatures(falsifie, out dns));
            Assert.Empty(dns);
        }

        [Fact]
        public void UnsignedDocumentDoesNotVerify()
        {
            Assert.False(SignatureHelper.VerifySignatures(Flux));
        }

        [Theory]
        [InlineData("sigFlux", "annexe1", "SigREAL_SCELLEMENT")]
        [InlineData("sigFlux", "EtatCivil", "SigREAL_ETAT_CIVIL")]
        [InlineData("sig1", "annexe1", "SigREAL_TEACTE")]
        public void CollaboratorProfileFollowsSignatureIdAndNode(string signatureId, string node, string profile)
        {
            // The profile follows the signature Id and node: sigFlux on annexe1 gives SCELLEMENT,
            // sigFlux on EtatCivil gives ETAT_CIVIL, and another Id gives TEACTE.
            UseCard(TestCard.CollaborateurDN);
            string signe = SignatureHelper.SignDocumentTeleacteCollaborateur(Flux, signatureId, node, "Lyon", "69001", true);
            Assert.Contains(">" + profile + "<", signe);
            Assert.Contains("<ClaimedRole>Collaborateur</ClaimedRole>", signe.Replace("xad:", ""));
            Assert.True(SignatureHelper.VerifySignatures(signe));
        }

        [Fact]
        public void SignWithPolicyFillsTheTemplateSignature()
        {
            UseCard(TestCard.CollaborateurDN);
            string flux = "<ecaase><minute>1</minute><Signature Id=\"ECAASE_CLERC_NI_2010\" /></ecaase>";
            string signe = Encoding.UTF8.GetString(SignatureHelper.SignWithPolicy("SigREAL_MICEN", "Lyon", "69001", "FRANCE", flux, true));
            Assert.Contains("Id=\"ECAASE_CLERC_NI_2010\"", signe);
            // The flux already holds an empty Signature carrying this Id. A single "<Signature "
            // in the output shows that template was filled rather than a second one added.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(signe, "<Signature "));
            Assert.True(SignatureHelper.VerifySignatures(signe));
        }

        [Fact]
        public void SigningAnUnknownNodeFails()
        {
            UseCard(TestCard.NotaireDN);
            // Assert.Throws matches the exact type, so the failure must be a plain Exception, not
            // a subclass.
            Assert.Throws<Exception>(() => SignatureHelper.SignDocumentTeleacteNotaire(Flux, "s", "absent", "Lyon", "69001", false));
        }

        [Theory]
        [InlineData("CN=Maitre A (12345670123)", true)]
        [InlineData("CN=Clerc B (12345671123)", false)]
        [InlineData("CN=Court (1234560)", false)]
        [InlineData("CN=Sans identifiant", false)]
        public void NotaryIsTheEighthCharacterZero(string dn, bool notaire)
        {
            // Notary means the eighth digit of the bracketed identifier is 0. 12345670123 passes
            // and 12345671123 does not, while a seven-digit or absent identifier gives false.
            Assert.Equal(notaire, CertificateHelper.IsNotaire(dn));
        }

        [Theory]
        [InlineData(TestCard.PolicesProduction, true, true)]
        [InlineData("1.2.250.1.78.1.3.3.1.3.1.2.2.3.1,1.2.250.1.78.1.3.3.1.3.1.1.20", true, true)]
        [InlineData(TestCard.PolicesProduction, false, false)]
        [InlineData("1.2.250.1.78.1.1.3.1.3.1.2.2.3.1", true, false)]
        [InlineData(null, true, false)]
        public void QualifiedCertificateNeedsPoliciesAndExtension(string policies, bool qcStatements, bool qualifie)
        {
            UseCard(TestCard.NotaireDN, policies, qcStatements);
            // Qualified needs both an accepted policy list and the qualified-statements extension.
            // The production list without the extension, another policy, or no policies all give
            // false.
            Assert.Equal(qualifie, CertificateHelper.IsCertificatSignatureQualifie());
            // The overload without arguments reads the card's own DN, which is the notary DN in
            // every row.
            Assert.True(CertificateHelper.IsNotaire());
        }

        [Fact]
        public void ImagesMissingOnTheCardAreListed()
        {
            UseCard(TestCard.NotaireDN, TestCard.PolicesProduction, true, ImageHelper.LABEL_GRAPHSIG, ImageHelper.LABEL_SCEAU);
            var exceptions = new List<Exception>();
            Dictionary<string, byte[]> images = ImageHelper.RecupererImages(exceptions);
            Assert.Equal(new[] { "GRAPHSIG", "SCEAU" }, images.Keys);
            // Images found on the card come back keyed by label. The absence of the others goes
            // into the list as a single OpenTrustException instead of being thrown.
            Assert.IsType<OpenTrustException>(Assert.Single(exceptions));
        }

        [Fact]
        public void ProfileValuesMapBothWays()
        {
            Assert.Equal("SigREAL_TEACTE_NOTAIRE", ProfileIds.SigRealTeacteNotaire.GetValueFromEnum());
            Assert.Equal(ProfileIds.SigRealEtatCivil, EnumTools.GetEnumFromValue<ProfileIds>("sigreal_etat_civil"));
            // Lookup by value ignores case and falls back to SigRealTeacte for an unknown value. A
            // type parameter that is not an enum throws.
            Assert.Equal(ProfileIds.SigRealTeacte, EnumTools.GetEnumFromValue<ProfileIds>("inconnu"));
            Assert.Throws<InvalidOperationException>(() => EnumTools.GetEnumFromValue<int>("x"));
        }
    }
}
