/*
 * Signs a tele-deed XML flux with test cards and checks card properties. Each card is a PKCS#12
 * file built by openssl with a fresh key and a self-signed certificate. Insert names that file and
 * its PIN in OPENTRUST_CARD and OPENTRUST_PIN, then releases the current session. "sign" signs a
 * node as notary, then signs the flux as collaborator. It then verifies the result and lists the
 * signer DNs, and finally verifies a copy with an added attribute. "check" prints the DN, notary
 * and qualified-certificate flags for each of the two cards. An openssl executable must be
 * reachable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Ralbenex.Notaires.OpenTrust;
using Ralbenex.Notaires.OpenTrust.Helpers;

namespace Examples
{
    /// <summary>
    /// OpenTrust signature (031) with the SDK stand-in: the card in the reader is a test certificate made
    /// here with openssl (OPENTRUST_CARD / OPENTRUST_PIN).
    ///   sign [flux.xml nodeId]  signs a flux as notary (node) and as collaborator (whole flux), verifies it, then a tampered copy
    ///   check                   notary and qualified-certificate checks on a notary card and a collaborator card
    /// </summary>
    public static class Part031
    {
        /// <summary>
        /// The default flux; its acte element's Id "acte1" is the default node to sign.
        /// </summary>
        const string Flux = "<?xml version=\"1.0\" encoding=\"utf-8\"?><teleacte><acte Id=\"acte1\"><parties>Dupont / Martin</parties><prix>150000</prix></acte></teleacte>";

        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "sign":
                    string flux = args.Length > 1 ? File.ReadAllText(args[1]) : Flux;
                    string node = args.Length > 2 ? args[2] : "acte1";
                    Insert(MakeCard("/O=Notaires de France/CN=Maitre Jean Exemple (12345670123)", true));
                    string signe = SignatureHelper.SignDocumentTeleacteNotaire(flux, "sigNotaire", node, "Lyon", "69001", false);
                    // The card is changed between signatures. The collaborator signs the already
                    // signed text, with an empty node id.
                    Insert(MakeCard("/O=Notaires de France/CN=Paul Clerc (12345671456)", true));
                    signe = SignatureHelper.SignDocumentTeleacteCollaborateur(signe, "sigCollaborateur", "", "Lyon", "69001", false);
                    Console.WriteLine(signe);
                    List<string> dns;
                    Console.WriteLine("Vérification : " + SignatureHelper.VerifySignatures(signe, out dns));
                    foreach (string dn in dns) Console.WriteLine("  signataire : " + dn);
                    // The signed node (or, when absent, the flux's root) altered after signing.
                    var copie = new System.Xml.XmlDocument { PreserveWhitespace = true };
                    copie.LoadXml(signe);
                    ((System.Xml.XmlElement)copie.SelectSingleNode("//*[@Id='" + node + "']") ?? copie.DocumentElement).SetAttribute("falsifie", "oui");
                    string falsifie = copie.OuterXml;
                    Console.WriteLine("Vérification du flux modifié : " + SignatureHelper.VerifySignatures(falsifie));
                    return 0;
                case "check":
                    foreach (var carte in new[] { "/O=Notaires de France/CN=Maitre Jean Exemple (12345670123)", "/O=Notaires de France/CN=Paul Clerc (12345671456)" })
                    {
                        // Only the subject containing "Maitre" gets the qualified extension line,
                        // so the two cards differ in that respect.
                        Insert(MakeCard(carte, carte.Contains("Maitre")));
                        Console.WriteLine(CertificateHelper.GetDNFromCertificate() + " : notaire=" + CertificateHelper.IsNotaire()
                            + " certificat qualifié=" + CertificateHelper.IsCertificatSignatureQualifie()
                            + " OpenTrust initialisé=" + OpenTrustManager.Initialiser(true));
                    }
                    return 0;
                default:
                    Console.WriteLine("usage: 031 sign [flux.xml nodeId] | check");
                    return 2;
            }
        }

        static void Insert(string pfx)
        {
            Environment.SetEnvironmentVariable("OPENTRUST_CARD", pfx);
            // This PIN must equal the -passout password used when MakeCard exports the PKCS#12
            // file.
            Environment.SetEnvironmentVariable("OPENTRUST_PIN", "1234");
            SessionHelper.ReleaseSession();
        }

        /// <summary>A test card: self-signed certificate with the REAL production policies (and qcStatements when qualifie).</summary>
        static string MakeCard(string subject, bool qualifie)
        {
            // Each card gets its own temporary folder, named by a GUID in "N" format (32 hex
            // digits), so cards never overwrite each other.
            string dir = Path.Combine(Path.GetTempPath(), "carte-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The dn section is empty because the subject comes from -subj. The ext section sets
            // critical key usage and certificate policies, plus one extra line when qualifie is
            // true.
            File.WriteAllText(Path.Combine(dir, "ext.cnf"), "[req]\ndistinguished_name=dn\n[dn]\n[ext]\nkeyUsage=critical,nonRepudiation,digitalSignature\n"
                + "certificatePolicies=1.2.250.1.78.1.1.3.1.3.1.2.2.3.1,1.2.250.1.78.1.1.3.1.3.1.1.8\n" + (qualifie ? "1.3.6.1.5.5.7.1.3=DER:3000\n" : ""));
            // -nodes leaves the key unencrypted for the export step. The certificate is valid for
            // 30 days, and -extensions ext selects the section written above.
            OpenSsl(dir, "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 30 -subj \"" + subject + "\" -config ext.cnf -extensions ext");
            OpenSsl(dir, "pkcs12 -export -in cert.pem -inkey key.pem -out card.pfx -passout pass:1234 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            return Path.Combine(dir, "card.pfx");
        }

        static void OpenSsl(string dir, string args)
        {
            // Standard error is redirected and read to the end before WaitForExit, so a full pipe
            // cannot stall openssl. A non-zero exit throws with the arguments that failed.
            using (Process p = Process.Start(new ProcessStartInfo("openssl", args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true }))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("openssl a échoué : " + args);
            }
        }
    }
}
