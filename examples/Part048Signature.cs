using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Examples
{
    public static partial class Part048
    {
        /// <summary>
        /// A sale-deed filing signed by the notary's card and turned into its signed flux, as the filing screen does it:
        ///   depot-signer &lt;code SPF&gt; [ot] [odbc]
        /// The deed is the office's sale (see ActeVente: designations, saved duty calculation) drafted in Word and saved as
        /// Word 2003 XML; its text becomes the filing's deed text through XmlActeParser, as DepotActeVente.Create does. The
        /// filing's structured data (drafter, duties, extract of the land register) are those its data map would give. The
        /// card is the TShl_CSN stand-in's (stubs/WinApi.Native, a card file named by TSHL_CARD, TrustyPack 2 in the
        /// registry) or, with "ot", the OpenTrust SDK stand-in's (the office's default setting): DepotSend.SignerActeVente signs the deed text (sigActe), then SignerDepot the whole flux (sigFlux),
        /// which is checked against the 2009 schemas.
        /// </summary>
        private static int DepotSigner(string[] args)
        {
            bool ot = args.Length > 2 && args[2] == "ot";
            Bureau(args, ot ? 3 : 2);
            // The office's signature setting: the OpenTrust card (056, the default) or the TrustySign one (055).
            Ralbenex.WinNotaires.Data.ParametresIni.OTActif = ot;
            string dir = Path.Combine(Path.GetTempPath(), "winnot048", "signature");
            Directory.CreateDirectory(dir);
            if (ot)
                CarteOpenTrust(dir, "/O=Notaires de France/CN=Maitre Jean Exemple (12345670123)");
            else
                Carte(dir, "CN=Maitre Jean Exemple (12345670123), O=Notaires de France");

            // The land registry office of the filing, in the office's list of offices (the reference list updated by TopadReferenciel).
            if (ZalsaRen.WinNotaires.Business.CodeSages.GetSages(args[1]) == null)
                new ZalsaRen.WinNotaires.Business.CodeSages { Code = args[1], Nom = "SERVICE DE LA PUBLICITE FONCIERE " + args[1] }.Save();
            decimal acte = ActeVente(new[] { 200000m, 50000m });
            var depot = new DepotActeVente { CodeSages = args[1], Titre = "VENTE MARTIN / DURAND", VersionCH = VersionProjet.Version2009 };
            DepotActeVente.InitialiserInfoBaseDepot(TypeDepot.VenteSansPvi, depot, ZalsaRen.WinNotaires.Business.Acte.GetActe(acte));
            depot.DepotActeDeVente.Formalite.DateActe = depot.DateSignature;
            // The sender: the office, from its settings.
            var etude = Ralbenex.WinNotaires.Data.ParametresEtude.Current;
            depot.Usager.Crpcen = etude.Crpcen;
            depot.Usager.Nom = etude.NomEtude;
            depot.Usager.Adresse_usager.CodePostal = "75001";
            depot.Usager.Adresse_usager.Commune = etude.VilleEtude;
            depot.TexteActe = XmlActeParser.GetTexteActe(ActeWord(dir));
            depot.TexteActe.Version = depot.VersionCH;
            depot.Redacteur.Nom = "Maître Jean EXEMPLE";
            depot.Redacteur.LieuResidence = "PARIS";
            depot.DepotActeDeVente.ExtraitM1Collection.Add(new ExtraitM1 { Numero = "2026-123", Date = DateTime.Today.AddMonths(-1) });
            DepotActeVente.GetDroitsFromActNum(depot, acte);
            depot.DepotCalculCoutTotalAuto();

            string erreurs = string.Empty;
            if (!ZalsaRen.Common.Validation.ValidItem.IsValidObject(depot, depot.Ruleset, ref erreurs))
                Console.WriteLine("Règles non respectées :" + Environment.NewLine + erreurs);
            try
            {
                if (!DepotSend.SignerActeVente(depot, false, () => false))
                {
                    Console.WriteLine("Signature refusée");
                    return 1;
                }
                Console.WriteLine("Texte de l'acte signé (" + depot.ActeVenteSigne.Length + " caractères)");
                DepotSend.SignerDepot(depot);
            }
            catch (ApplicationException ex)
            {
                Console.WriteLine("Signature impossible : " + ex.Message);
                return 1;
            }
            Console.WriteLine(depot.FluxSigne);
            if (ot)
                ZalsaRen.WinNotaires.SignatureOT.Signature.CheckSignature(depot.FluxSigne);
            else
                ZalsaRen.WinNotaires.Signature.Signature.CheckSignature(depot.FluxSigne);
            Console.WriteLine("Flux signé le " + depot.DateSignature + " et vérifié.");
            return 0;
        }

        /// <summary>The notary's card in the reader (TShl_CSN stand-in): DN, certificate policies, seal and signature images.</summary>
        internal static void Carte(string dir, string dn)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\TrustyCom\TrustyPack\lastinstall"))
                key.SetValue("Version", "2.3.5");
            File.WriteAllBytes(Path.Combine(dir, "sceau.gif"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 });
            File.WriteAllBytes(Path.Combine(dir, "signature.gif"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x37, 0x61 });
            File.WriteAllText(Path.Combine(dir, "carte.txt"), "DN=" + dn + "\n"
                + "POLICIES=1.2.250.1.78.1.1.3.1.3.1.2.2.3.1;1.2.250.1.78.1.1.3.1.3.1.1.8\n"
                + "EXTENSIONS=2.5.29.15;1.3.6.1.5.5.7.1.3\nCERTINFO=16\nSCEAU=sceau.gif\nGRAPHSIG=signature.gif\n");
            Environment.SetEnvironmentVariable("TSHL_CARD", Path.Combine(dir, "carte.txt"));
            ZalsaRen.WinNotaires.Signature.Signature.ReleaseSession();
        }

        /// <summary>
        /// The notary's card for the OpenTrust SDK stand-in: a certificate with the notaries' policies made by openssl into
        /// a PKCS#12 file (OPENTRUST_CARD, PIN in OPENTRUST_PIN), the seal and signature images beside it.
        /// </summary>
        internal static void CarteOpenTrust(string dir, string sujet)
        {
            File.WriteAllText(Path.Combine(dir, "ext.cnf"), "[req]\ndistinguished_name=dn\n[dn]\n[ext]\nkeyUsage=critical,nonRepudiation,digitalSignature\n"
                + "certificatePolicies=1.2.250.1.78.1.1.3.1.3.1.2.2.3.1,1.2.250.1.78.1.1.3.1.3.1.1.8\n1.3.6.1.5.5.7.1.3=DER:3000\n");
            foreach (string commande in new[] {
                "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 30 -subj \"" + sujet + "\" -config ext.cnf -extensions ext",
                "pkcs12 -export -in cert.pem -inkey key.pem -out card.pfx -passout pass:1234 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1" })
                using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openssl", commande) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true }))
                {
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0) throw new InvalidOperationException("openssl a échoué : " + commande);
                }
            File.WriteAllBytes(Path.Combine(dir, "SCEAU"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 });
            File.WriteAllBytes(Path.Combine(dir, "GRAPHSIG"), new byte[] { 0x47, 0x49, 0x46, 0x38, 0x37, 0x61 });
            Environment.SetEnvironmentVariable("OPENTRUST_CARD", Path.Combine(dir, "card.pfx"));
            Environment.SetEnvironmentVariable("OPENTRUST_PIN", "1234");
        }

        /// <summary>The sale deed as Word saves it in Word 2003 XML: the deed's sections tagged in the drafting namespace.</summary>
        internal static string ActeWord(string dir)
        {
            string w = "http://schemas.microsoft.com/office/word/2003/wordml";
            Func<string, string> par = t => "<w:p><w:r><w:t>" + t + "</w:t></w:r></w:p>";
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><?mso-application progid=\"Word.Document\"?>")
                .Append("<w:wordDocument xmlns:w=\"" + w + "\" xmlns:ns0=\"http://schemas.quavodex.fr/acte-vente-simple\"><w:body><ns0:acte><ns0:partieNormalisee>")
                .Append("<ns0:date-redacteur>" + par("L'an deux mille vingt-six, Maître Jean EXEMPLE, notaire à PARIS, a reçu le présent acte.") + "</ns0:date-redacteur>")
                .Append("<ns0:etat-civil-parties>" + par("Madame Claire MARTIN, vendeur.") + par("Monsieur Paul DURAND, acquéreur.") + "</ns0:etat-civil-parties>")
                .Append("<ns0:designation-immeuble>" + par("A PARIS, une maison, cadastrée section BK numéro 87.") + "</ns0:designation-immeuble>")
                .Append("<ns0:prix-modalites-paiement>" + par("La vente est consentie moyennant le prix de 250 000 euros.") + "</ns0:prix-modalites-paiement>")
                .Append("</ns0:partieNormalisee><ns0:deuxiemePartie>" + par("Dont acte.") + "</ns0:deuxiemePartie></ns0:acte>")
                .Append("<w:sectPr><w:pgMar w:top=\"1417\" w:right=\"1417\" w:bottom=\"1417\" w:left=\"1417\"/></w:sectPr></w:body></w:wordDocument>");
            string path = Path.Combine(dir, "acte.xml");
            File.WriteAllText(path, xml.ToString());
            return path;
        }
    }
}
