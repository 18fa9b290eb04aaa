using System;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Retour;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Examples
{
    /// <summary>
    /// Part 048, filings (helper file of Part048.cs): a reply of the land registry to a mortgage registration, processed
    /// the way TraitementRetourCommon routes it — its kind from the code-type-flux / type-reponse-ch labels
    /// (TraitementRetourInscription.GetTypeFlux), then the handler of that kind: the INSCRIPT row takes its new state
    /// (and integration date, registry reference or refusal reasons), the flux is filed in the history of its file and
    /// deed (a copy of the file is filed: filing moves it), and a TAHIST row is written. A sent registration of dossier 48, deed 0
    /// is created first (INSCRIPT row).
    ///   retour-inscription &lt;RI|AR|PB|RF|RJ|RP|RG|MR&gt; &lt;fichier flux 2009&gt; [odbc]
    /// </summary>
    public static partial class Part048
    {
        private static bool RunFormalites(string[] args, out int code)
        {
            code = 0;
            if (args.Length >= 2 && args[0] == "formalites")
            {
                code = Formalites(args);
                return true;
            }
            if (args.Length < 3 || args[0] != "retour-inscription")
                return false;
            Bureau(args, 3);
            var inscript = new Inscript
            {
                Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites),
                NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document),
                NumeroDossier = 48,
                Titre = "INSCRIPTION 48",
                Etat = (int)EtatInscription.EnvoyeeEnCoursDeTraitement
            };
            inscript.Save();
            Console.WriteLine("Inscription n° " + inscript.Numero + " (document " + inscript.NumeroDocument + "), état "
                + (EtatInscription)(int)inscript.Etat);

            string kind = args[1];
            TypeFlux type = kind == "RI" || kind == "AR" ? TraitementRetourInscription.GetTypeFlux(kind, string.Empty, "V")
                : TraitementRetourInscription.GetTypeFlux("SI", kind, "V");
            // Filing a reply moves its file into the history: the example files a copy.
            string flux = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "winnot048", System.IO.Path.GetFileName(args[2]));
            System.IO.File.Copy(args[2], flux, true);
            var xml = new XmlDocument { XmlResolver = null };
            xml.Load(flux);
            int docnum = (int)inscript.NumeroDocument;
            bool ok;
            switch (type)
            {
                case TypeFlux.IntegrationInscription: ok = TraitementRetourInscription.TraitementRIInscription(docnum, flux, type, xml, 0, VersionProjet.Version2009); break;
                case TypeFlux.RefusIntegrationInscription: ok = TraitementRetourInscription.TraitementARInscription(docnum, flux, type, xml, 0, VersionProjet.Version2009); break;
                case TypeFlux.AcceptationInscriptionInitiale: ok = TraitementRetourInscription.TraitementSIPBInscription(docnum, flux, type, xml, 0, VersionProjet.Version2009); break;
                case TypeFlux.RefusInscription: ok = TraitementRetourInscription.TraitementSIRFInscription(docnum, flux, type, xml, 0, VersionProjet.Version2009); break;
                case TypeFlux.RefusDefinitifInscription: ok = TraitementRetourInscription.TraitementSIRJInscription(docnum, flux, type, xml, 0, VersionProjet.Version2009); break;
                case TypeFlux.RejetPartielInscription: ok = TraitementRetourInscription.TraitementSIRPInscription(docnum, flux, type, xml, 0, VersionProjet.Version2009); break;
                case TypeFlux.RegularisationInscription: ok = TraitementRetourInscription.TraitementSIRGInscription(docnum, flux, type, xml, 0, VersionProjet.Version2009); break;
                case TypeFlux.MentionRejetInscription: ok = TraitementRetourInscription.TraitementSIMRInscription(docnum, flux, type, xml, 0, VersionProjet.Version2009); break;
                default: Console.WriteLine("Réponse inconnue : " + kind); code = 2; return true;
            }
            Inscript relue = Inscript.GetInscript(inscript.Numero);
            Console.WriteLine("Réponse " + type + " traitée : " + ok);
            Console.WriteLine("État " + (EtatInscription)(int)relue.Etat + (relue.DateInt > DateTime.MinValue ? ", intégrée le " + relue.DateInt : "")
                + (relue.IntegrationAnneeReference > 0 ? ", référence " + relue.IntegrationAnneeReference + " " + relue.IntegrationReferenceCode + " " + relue.IntegrationNumeroReference : "")
                + (string.IsNullOrEmpty(relue.Error) ? "" : ", motifs : " + relue.Error.Trim()));
            code = ok ? 0 : 1;
            return true;
        }
    
        /// <summary>
        /// A mortgage registration and a release (full and simplified) of dossier 48, made new (2009 version, as the
        /// creation screens set it), saved (INSCRIPT/RADIAT and DOCAACT rows, XML in the file's archive), read back,
        /// checked against their ruleset (the version follows the SPF code) and written as their unsigned flux:
        ///   formalites &lt;code SPF&gt; [odbc]
        /// </summary>
        private static int Formalites(string[] args)
        {
            Bureau(args, 2);
            int code = 0;
            var inscription = new Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire
                { VersionCH = VersionProjet.Version2009, NumeroDossier = 48, Titre = "INSCRIPTION 48", CodeSages = args[1] };
            var radiation = new Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaire
                { VersionCH = VersionProjet.Version2009, NumeroDossier = 48, Titre = "RADIATION 48", CodeSages = args[1] };
            var simple = new Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaireSimple
                { VersionCH = VersionProjet.Version2009, NumeroDossier = 48, Titre = "RADIATION SIMPLIFIEE 48", CodeSages = args[1] };
            code |= Formalite("Inscription", inscription.Save(), inscription.Numero,
                n => Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire.Load(n),
                o => o.Titre, o => o.Ruleset,
                o => Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire.GetUnsignedFlux(o, true));
            code |= Formalite("Radiation", radiation.Save(), radiation.Numero,
                n => Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaire.Load(n),
                o => o.Titre, o => o.Ruleset,
                o => Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaire.GetUnsignedFlux(o, false));
            code |= Formalite("Radiation simplifiée", simple.Save(), simple.Numero,
                n => Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaireSimple.Load(n),
                o => o.Titre, o => o.Ruleset,
                o => Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaireSimple.GetUnsignedFlux(o, true));
            return code;
        }

        private static int Formalite<T>(string nom, bool saved, decimal numero, Func<decimal, T> load, Func<T, string> titre,
            Func<T, string> ruleset, Func<T, string> flux) where T : class
        {
            Console.WriteLine(nom + " enregistrée : " + saved + " (n° " + numero + ")");
            if (!saved)
                return 1;
            T relue = load(numero);
            Console.WriteLine("  relue : " + titre(relue));
            string erreurs = string.Empty;
            bool valide = ZalsaRen.Common.Validation.ValidItem.IsValidObject(relue, ruleset(relue), ref erreurs);
            Console.WriteLine("  valide (" + ruleset(relue) + ") : " + valide + (valide ? "" : " — " + erreurs.Replace("\n", " ").Trim()));
            string xml = null;
            try { xml = flux(relue); }
            catch (Exception ex) { Console.WriteLine("  flux : " + ex.Message); }
            if (!string.IsNullOrEmpty(xml))
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(xml);
                Console.WriteLine("  flux : <" + doc.DocumentElement.Name + ">, " + doc.GetElementsByTagName("*").Count + " éléments");
            }
            return 0;
        }
    }
}
