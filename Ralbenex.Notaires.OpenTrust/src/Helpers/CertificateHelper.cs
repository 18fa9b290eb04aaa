using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using com.opentrust.spi.sdk;
using Ralbenex.Notaires.OpenTrust.Enums;

namespace Ralbenex.Notaires.OpenTrust.Helpers
{
    /// <summary>
    /// Certificate of the card in the reader: selection and the notary / qualified-signature checks.
    /// </summary>
    public static class CertificateHelper
    {
        private const string OidCertificatePolicies = "2.5.29.32";

        // Politiques de certification REAL : principale et certification, en évaluation et en production.
        private static readonly string[] EvalOidPrincipal = { "1.2.250.1.78.1.3.3.1.3.1.2.2.3.1" };
        private static readonly string[] EvalOidCertification = { "1.2.250.1.78.1.3.3.1.3.1.1.8", "1.2.250.1.78.1.3.3.1.3.1.1.10", "1.2.250.1.78.1.3.3.1.3.1.1.12", "1.2.250.1.78.1.3.3.1.3.1.1.14", "1.2.250.1.78.1.3.3.1.3.1.1.17", "1.2.250.1.78.1.3.3.1.3.1.1.20" };
        private static readonly string[] ProdOidPrincipal = { "1.2.250.1.78.1.1.3.1.3.1.2.2.3.1" };
        private static readonly string[] ProdOidCertification = { "1.2.250.1.78.1.1.3.1.3.1.1.8", "1.2.250.1.78.1.1.3.1.3.1.1.10", "1.2.250.1.78.1.1.3.1.3.1.1.12", "1.2.250.1.78.1.1.3.1.3.1.1.14", "1.2.250.1.78.1.1.3.1.3.1.1.17", "1.2.250.1.78.1.1.3.1.3.1.1.20" };
        // Extensions d'un certificat qualifié (qcStatements).
        private static readonly string[] OidExtensionQualifie = { "1.3.6.1.5.5.7.11", "1.3.6.1.5.5.7.1.3" };

        /// <summary>
        /// Returns the signing certificate of the card for the profile; the SDK asks for the PIN.
        /// </summary>
        public static OtCertificate SelectCertificate(string profileId)
        {
            OtCertificate cert = null;
            OTExceptions.TryCatchOTExceptions(delegate { cert = OtSpiApi.getSignerCertificate(profileId); });
            return cert;
        }

        public static bool IsNotaire()
        {
            return IsNotaire(SelectCertificate(ProfileIds.SigRealTeacte.GetValueFromEnum()));
        }

        /// <summary>
        /// A notary's card carries an identifier in brackets in its DN whose eighth character is 0.
        /// </summary>
        public static bool IsNotaire(OtCertificate cert)
        {
            return IsNotaire(cert.getCertificateInfo().getSubjectDN());
        }

        public static bool IsNotaire(string dn)
        {
            string idCarte = IdCarte(dn);
            return idCarte.Length > 8 && idCarte[7] == '0';
        }

        /// <summary>
        /// The identifier between brackets in the DN, empty when there is none.
        /// </summary>
        public static string IdCarte(string dn)
        {
            if (string.IsNullOrEmpty(dn)) return string.Empty;
            int start = dn.IndexOf('(');
            int end = start < 0 ? -1 : dn.IndexOf(')', start + 1);
            return end < 0 ? string.Empty : dn.Substring(start + 1, end - start - 1);
        }

        public static string GetDNFromCertificate()
        {
            return SelectCertificate(ProfileIds.SigRealTeacte.GetValueFromEnum()).getCertificateInfo().getSubjectDN();
        }

        public static bool IsCertificatSignatureQualifie()
        {
            return IsCertificatSignatureQualifie(new X509Certificate2(SelectCertificate(ProfileIds.SigRealTeacte.GetValueFromEnum()).getEncoded()));
        }

        /// <summary>
        /// Qualified when, in the evaluation or the production chain, the certificate has the principal
        /// policy, one of the certification policies and a qualified-certificate extension.
        /// </summary>
        public static bool IsCertificatSignatureQualifie(X509Certificate2 certificate)
        {
            List<string> extensions = new List<string>();
            List<string> policies = new List<string>();
            foreach (X509Extension extension in certificate.Extensions)
            {
                extensions.Add(extension.Oid.Value);
                if (extension.Oid.Value == OidCertificatePolicies)
                    policies.AddRange(ReadPolicies(extension.RawData));
            }
            bool qualifie = extensions.Exists(e => Array.IndexOf(OidExtensionQualifie, e) >= 0);
            bool evaluation = policies.Exists(p => Array.IndexOf(EvalOidPrincipal, p) >= 0) && policies.Exists(p => Array.IndexOf(EvalOidCertification, p) >= 0);
            bool production = policies.Exists(p => Array.IndexOf(ProdOidPrincipal, p) >= 0) && policies.Exists(p => Array.IndexOf(ProdOidCertification, p) >= 0);
            return qualifie && (evaluation || production);
        }

        // certificatePolicies ::= SEQUENCE OF PolicyInformation ; PolicyInformation ::= SEQUENCE { policyIdentifier OID, ... }
        private static List<string> ReadPolicies(byte[] der)
        {
            List<string> oids = new List<string>();
            int pos = 0;
            int end = ReadHeader(der, ref pos, 0x30);
            while (pos < end)
            {
                int infoEnd = ReadHeader(der, ref pos, 0x30);
                int oidEnd = ReadHeader(der, ref pos, 0x06);
                oids.Add(DecodeOid(der, pos, oidEnd));
                pos = infoEnd;
            }
            return oids;
        }

        private static int ReadHeader(byte[] der, ref int pos, byte tag)
        {
            if (der[pos++] != tag) throw new FormatException("Extension de certificat mal formée");
            int length = der[pos++];
            if (length > 0x80)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++) length = (length << 8) | der[pos++];
            }
            return pos + length;
        }

        private static string DecodeOid(byte[] der, int start, int end)
        {
            List<string> arcs = new List<string> { (der[start] / 40).ToString(), (der[start] % 40).ToString() };
            long value = 0;
            for (int i = start + 1; i < end; i++)
            {
                value = (value << 7) | (uint)(der[i] & 0x7F);
                if ((der[i] & 0x80) == 0)
                {
                    arcs.Add(value.ToString());
                    value = 0;
                }
            }
            return string.Join(".", arcs);
        }
    }
}
