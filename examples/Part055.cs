using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Signature;

namespace Examples
{
    /// <summary>
    /// TrustySign signature service (055) reached by .NET Remoting, as on a remote-desktop workstation: the example
    /// does the host's part, publishing SignatureServiceFactory at tcp://127.0.0.1:9090/SignatureService.rem, and
    /// sets CITRIX=OUI in a WinNotaires ini of its own. The card middleware is the TShl_CSN stand-in
    /// (stubs/WinApi.Native): the card is a text file named by TSHL_CARD; the TrustyPack version is the one the
    /// middleware's installer records in the registry (HKLM\Software\TrustyCom\TrustyPack\lastinstall).
    ///   sign      signs a flux as notary (element acte) and as collaborator, checks it, then an unsigned flux
    ///   check     card and certificate checks on a notary card
    /// </summary>
    public static class Part055
    {
        const string Notaire = "CN=Maitre Jean Exemple (12345670123), O=Notaires de France";
        const string Collaborateur = "CN=Paul Clerc (12345671456), O=Notaires de France";

        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            if (job != "sign" && job != "check")
            {
                Console.WriteLine("usage: 055 sign | check");
                return 2;
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\TrustyCom\TrustyPack\lastinstall"))
                key.SetValue("Version", "2.3.5");
            InsererCarte(Notaire);
            Publier();
            if (job == "check")
            {
                Console.WriteLine("Carte : " + Signature.IdCarte() + " notaire : " + Signature.IsNotaire());
                Console.WriteLine("Certificat qualifié de notaire : " + Signature.IsCertificatQualifieNotaire(null));
                Console.WriteLine("Dépôt REAL interdit (PSCE) : " + Signature.checkPolitique_de_certification_REAL_déposé_PSCE());
                Console.WriteLine(Signature.GetIndicationsSignature("Jean Exemple"));
                return 0;
            }
            string flux = "<?xml version=\"1.0\" encoding=\"utf-8\"?><teleacte><acte><parties>Dupont / Martin</parties></acte><annexe>plan</annexe></teleacte>";
            string signe = Signature.AddBaliseSignatureNotaire(flux, "acte", "sigNotaire", 0);
            InsererCarte(Collaborateur);
            Signature.ReleaseSession();
            signe = Signature.AddSignatureCollaborateur(signe, "sigCollaborateur", "Lyon", "69001");
            Console.WriteLine(signe);
            Signature.CheckSignature(signe);
            Console.WriteLine("Flux signé et vérifié.");
            try
            {
                Signature.CheckSignature(flux);
            }
            catch (ApplicationException ex)
            {
                Console.WriteLine("Flux non signé : " + ex.Message);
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
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SignatureServiceFactory), "SignatureService.rem", WellKnownObjectMode.Singleton);
        }

        /// <summary>A card for the TShl_CSN stand-in: its DN, certificate policies and extensions, and its images.</summary>
        static void InsererCarte(string dn)
        {
            string dir = Path.Combine(Path.GetTempPath(), "carte-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "sceau.gif"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 });
            File.WriteAllBytes(Path.Combine(dir, "signature.gif"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x37, 0x61 });
            File.WriteAllText(Path.Combine(dir, "carte.txt"), "DN=" + dn + "\n"
                + "POLICIES=1.2.250.1.78.1.1.3.1.3.1.2.2.3.1;1.2.250.1.78.1.1.3.1.3.1.1.8\n"
                + "EXTENSIONS=2.5.29.15;1.3.6.1.5.5.7.1.3\nCERTINFO=16\nSCEAU=sceau.gif\nGRAPHSIG=signature.gif\n");
            Environment.SetEnvironmentVariable("TSHL_CARD", Path.Combine(dir, "carte.txt"));
        }
    }
}
