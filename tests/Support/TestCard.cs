/*
 * Builds a throwaway test certificate card. Make writes an openssl extension config into a fresh
 * temp directory, then runs openssl twice through Run: once for a self-signed key and certificate,
 * once to bundle them into a PKCS#12 file. It then writes placeholder image files beside the
 * bundle and calls Insert, which publishes the card path and PIN through environment variables. If
 * either openssl step fails, Run throws with openssl's stderr, so Make never returns a path to a
 * half-built card.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Tests.Support
{
    /// <summary>
    /// Makes a test smart card for the OpenTrust stand-in: a self-signed certificate (openssl) in a PKCS#12
    /// file, with the card's images beside it, and puts it "in the reader" (OPENTRUST_CARD);
    /// the caller then logs out of the previous card (SessionHelper.ReleaseSession).
    /// </summary>
    public static class TestCard
    {
        public const string NotaireDN = "/O=Notaires de France/CN=Maitre Jean Test (12345670123)";
        public const string CollaborateurDN = "/O=Notaires de France/CN=Paul Clerc (12345671456)";
        public const string PolicesProduction = "1.2.250.1.78.1.1.3.1.3.1.2.2.3.1,1.2.250.1.78.1.1.3.1.3.1.1.8";

        public static string Make(string subject, string policies = PolicesProduction, bool qualifie = true, params string[] images)
        {
            string dir = Path.Combine(Path.GetTempPath(), "card-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The ext section always holds keyUsage, holds certificatePolicies only when policies
            // is not null, and holds the extra extension line only when qualifie is true.
            string cnf = "[req]\ndistinguished_name=dn\n[dn]\n[ext]\nkeyUsage=critical,nonRepudiation,digitalSignature\n"
                + (policies != null ? "certificatePolicies=" + policies + "\n" : "")
                + (qualifie ? "1.3.6.1.5.5.7.1.3=DER:3000\n" : "");
            File.WriteAllText(Path.Combine(dir, "ext.cnf"), cnf);
            Run(dir, "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 30 -subj \"" + subject + "\" -config ext.cnf -extensions ext");
            // The export password must stay equal to the PIN that Insert sets, or the card cannot
            // be opened with it.
            Run(dir, "pkcs12 -export -in cert.pem -inkey key.pem -out card.pfx -passout pass:1234 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            foreach (string image in images) File.WriteAllBytes(Path.Combine(dir, image), new byte[] { 0x47, 0x49, 0x46, 0x38 });
            string pfx = Path.Combine(dir, "card.pfx");
            Insert(pfx);
            return pfx;
        }

        public static void Insert(string pfx)
        {
            // Environment variables are process-wide, so every later reader in this process sees
            // this card until Insert is called again.
            Environment.SetEnvironmentVariable("OPENTRUST_CARD", pfx);
            Environment.SetEnvironmentVariable("OPENTRUST_PIN", "1234");
        }

        static void Run(string dir, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("openssl", args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                // Reading stderr to the end before WaitForExit stops openssl blocking on a full
                // pipe, and keeps the text for the exception message.
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("openssl " + args + ": " + err);
            }
        }
    }
}
