using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.SignatureOT;

namespace Examples
{
    /// <summary>
    /// OpenTrust signature service (056) reached by .NET Remoting, as on a remote-desktop workstation: the example
    /// does the host's part, publishing SignatureServiceFactoryOT at tcp://127.0.0.1:9090/SignatureServiceOT.rem,
    /// and sets CITRIX=OUI in a WinNotaires ini of its own so that Signature goes through Remoting. The card is
    /// a test certificate made with openssl for the OpenTrust SDK stand-in (OPENTRUST_CARD).
    ///   sign      signs a flux as notary (node acte1) and as collaborator, checks it, then a tampered copy
    ///   check     notary and qualified-certificate checks on a notary card
    /// </summary>
    public static class Part056
    {
        const string Notaire = "/O=Notaires de France/CN=Maitre Jean Exemple (12345670123)";
        const string Collaborateur = "/O=Notaires de France/CN=Paul Clerc (12345671456)";

        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            if (job != "sign" && job != "check")
            {
                Console.WriteLine("usage: 056 sign | check");
                return 2;
            }
            InsererCarte(Notaire);
            Publier();
            if (job == "check")
            {
                Console.WriteLine("DN : " + Signature.GetDNFromCertificate());
                Console.WriteLine("Notaire : " + Signature.IsNotaire());
                Console.WriteLine("Certificat qualifié : " + Signature.IsCertificatSignatureQualifie());
                Console.WriteLine("Certificat qualifié de notaire : " + Signature.IsCertificatQualifieNotaire());
                return 0;
            }
            string flux = "<teleacte><acte Id=\"acte1\"><parties>Dupont / Martin</parties><prix>150000</prix></acte></teleacte>";
            string signe = Signature.AddBaliseSignatureNotaire(flux, "acte1", "sigNotaire", 0, "Lyon", "69001");
            InsererCarte(Collaborateur);
            Signature.ReleaseSession();
            signe = Signature.AddSignatureCollaborateur(signe, "", "sigCollaborateur", "Lyon", "69001");
            Console.WriteLine(signe);
            Signature.CheckSignature(signe);
            Console.WriteLine("Flux signé et vérifié.");
            try
            {
                Signature.CheckSignature(signe.Replace("150000", "15000"));
            }
            catch (ApplicationException ex)
            {
                Console.WriteLine("Flux modifié : " + ex.Message);
            }
            return 0;
        }

        /// <summary>The host's part: a TCP channel on 127.0.0.1:9090 and the factory published on it.</summary>
        static void Publier()
        {
            string ini = Path.Combine(Path.GetTempPath(), "winnot-" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(ini, "[QUAVODEX]\r\nCITRIX=OUI\r\n");
            ParametresIni.WinIni = ini;
            Type tcp = Type.GetType("System.Runtime.Remoting.Channels.Tcp.TcpChannel, System.Runtime.Remoting, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", true);
            ChannelServices.RegisterChannel((IChannel)Activator.CreateInstance(tcp, new Hashtable { ["port"] = 9090, ["bindTo"] = "127.0.0.1" }, null, null), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SignatureServiceFactoryOT), "SignatureServiceOT.rem", WellKnownObjectMode.Singleton);
        }

        static void InsererCarte(string sujet)
        {
            string dir = Path.Combine(Path.GetTempPath(), "carte-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "ext.cnf"), "[req]\ndistinguished_name=dn\n[dn]\n[ext]\nkeyUsage=critical,nonRepudiation,digitalSignature\n"
                + "certificatePolicies=1.2.250.1.78.1.1.3.1.3.1.2.2.3.1,1.2.250.1.78.1.1.3.1.3.1.1.8\n1.3.6.1.5.5.7.1.3=DER:3000\n");
            OpenSsl(dir, "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 30 -subj \"" + sujet + "\" -config ext.cnf -extensions ext");
            OpenSsl(dir, "pkcs12 -export -in cert.pem -inkey key.pem -out card.pfx -passout pass:1234 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            Environment.SetEnvironmentVariable("OPENTRUST_CARD", Path.Combine(dir, "card.pfx"));
            Environment.SetEnvironmentVariable("OPENTRUST_PIN", "1234");
        }

        static void OpenSsl(string dir, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("openssl", args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true }))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("openssl a échoué : " + args);
            }
        }
    }
}
