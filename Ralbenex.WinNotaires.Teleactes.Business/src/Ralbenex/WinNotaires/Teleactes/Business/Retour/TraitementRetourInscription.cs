// Written for the rebuild: the first commit calls this class (TraitementRetourCommon) but does not hold it.
// Replies to mortgage registrations (dossier "V"), on the pattern of TraitementRetourRadiation.
using System;
using System.IO;
using System.Text;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Static handlers for the registry's replies to inscriptions. Every TraitementXXInscription
    /// method hands Traite a target state and an update delegate. TraitementRetourAO instead scans
    /// the notice folder and finds the inscription through its transfer number.
    /// </summary>
    public static class TraitementRetourInscription
    {
        const string XpathDateIntegration = "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
        const string XpathHorodatage = "//flux:flux/label:label/label:horodatage";
        const string XpathAno = "//ar_inexploit:ano";
        /// <summary>
        /// Ends with the "mention_publication:" prefix so that Reference can append a local name:
        /// "annee" gives ".../mention_publication:reference-depot/mention_publication:annee". The
        /// prefixes in these paths must be defined in the namespace manager passed to
        /// SelectSingleNode, which Nsmgr supplies.
        /// </summary>
        const string XpathReference = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:";

        /// <summary>Transfer notices (AO) of inscriptions: files named like the transfer request (TELEACTES_INSC_…, database letter + transfer number second to last).</summary>
        public static bool TraitementRetourAO()
        {
            // Each examined file overwrites retour, so the result is the outcome of the last file
            // that passed the name filter. It is true when the folder is missing or holds no such
            // file.
            bool retour = true;
            string idbasewinnot = Parametres.IDWinnot.ToString();
            if (!Directory.Exists(Parametres.RepertoireDesAO)) return retour;
            foreach (string path in Directory.GetFiles(Parametres.RepertoireDesAO, "*.xml"))
            {
                string nom = Path.GetFileNameWithoutExtension(path);
                string masque = Parametres.MasqueDdeVirInscriptionTA.Trim();
                // A file is kept when its name starts with "TELEACTES_INSC_" or with the
                // configured mask. An empty mask lets only the fixed prefix through.
                if (!nom.StartsWith("TELEACTES_INSC_") && (masque.Length == 0 || !nom.StartsWith(masque))) continue;
                string[] parts = nom.Split('_');
                try
                {
                    // Example: "TELEACTES_INSC_A123_X" splits into TELEACTES, INSC, A123, X, and
                    // the second to last part "A123" is tested. A name with two parts or fewer
                    // yields an empty test and so false.
                    string test = parts.Length > 2 ? parts[parts.Length - 2] : string.Empty;
                    // The first character of the part must equal the first character of the
                    // database id. Otherwise the file is skipped as false without being read. With
                    // "A123" and an id starting with 'A', TraitementAO receives virNum 123.
                    retour = test.Length > 1 && test[0].Equals(idbasewinnot[0]) && TraitementAO(int.Parse(test.Substring(1)), path);
                }
                catch
                {
                    // A non-numeric transfer number, an unreadable XML file or any exception from
                    // TraitementAO ends here as false, and the loop goes on with the next file.
                    retour = false;
                }
            }
            return retour;
        }

        /// <summary>Applies a transfer notice to the inscription paid by that transfer.</summary>
        public static bool TraitementAO(int virNum, string path)
        {
            XmlDocument xd = new XmlDocument();
            // With no resolver, no external DTD or entity is fetched while the notice loads.
            xd.XmlResolver = null;
            // The manager is built on the document's name table before loading, and always with
            // the 2007 namespaces whatever the notice's version.
            XmlNamespaceManager nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xd);
            xd.Load(path);
            DataAO dataAo = DataAO.GetDataAo(xd, nsmgr);

            EtatInscription etat;
            // Each of the four notice codes chooses the inscription state, the transfer state and
            // the flux kind together. Any other code returns false before anything is saved.
            switch (dataAo.TypeAO)
            {
                case "OK": etat = EtatInscription.PreuveDeViremenRecue; dataAo.EtatVirement = EtatVirement.AOPRecu; dataAo.TypeFlux = TypeFlux.AOP; break;
                case "KO": etat = EtatInscription.ReceptionAvisOpererNegatif; dataAo.EtatVirement = EtatVirement.AONRecu; dataAo.TypeFlux = TypeFlux.AON; break;
                case "AT": etat = EtatInscription.PreuveDeVirementAttenteRecue; dataAo.EtatVirement = EtatVirement.AOATRecu; dataAo.TypeFlux = TypeFlux.AOAttente; break;
                case "BA": etat = EtatInscription.PreuveDeVirementBaseAlerteRecue; dataAo.EtatVirement = EtatVirement.AOBArecu; dataAo.TypeFlux = TypeFlux.AOBaseAlerte; break;
                default: return false;
            }

            // The transfer request takes its new state and is saved even when the inscription is
            // then missing or already past the transfer proof.
            Ddevir da = Ddevir.GetDdevir(virNum);
            if (da == null) return false;
            da.Etat = (int)dataAo.EtatVirement;
            da.Save();

            Inscript inscript = Inscript.GetInscriptFromVirNum(da.VirNum);
            if (inscript == null) return false;
            // A late notice does not move an inscription that already has its transfer proof.
            if (inscript.Etat >= (int)EtatInscription.PreuveDeViremenRecue)
                return Historise(inscript, path, TypeFlux.FluxAONonTraite, 0, string.Empty, ref dataAo.PathRelative);
            // Only OK and KO stamp a date, and it is the processing time, not a date from the
            // notice. AT and BA change the state alone.
            if (etat == EtatInscription.PreuveDeViremenRecue) inscript.DateAOPositif = DateTime.Now;
            else if (etat == EtatInscription.ReceptionAvisOpererNegatif) inscript.DateRefusAop = DateTime.Now;
            inscript.Etat = (int)etat;
            inscript.Save();
            // Through ref, the relative path of the stored file comes back into
            // dataAo.PathRelative.
            return Historise(inscript, path, dataAo.TypeFlux, 0, string.Empty, ref dataAo.PathRelative);
        }

        public static bool TraitementRIInscription(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, decimal numAction, VersionProjet version)
        {
            // The integration date is read as local time. If the node is absent, SelectSingleNode
            // returns null and reading InnerText throws out of Traite.
            return Traite(docnum, path, typeflux, xmlDoc, version, EtatInscription.EnvoyeePriseEnCompteParFIDJI, (i, x, ns) =>
                i.DateInt = XmlConvert.ToDateTime(x.SelectSingleNode(XpathDateIntegration, ns).InnerText, XmlDateTimeSerializationMode.Local));
        }

        public static bool TraitementARInscription(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, decimal numAction, VersionProjet version)
        {
            // Refus serves AR and the SI replies RF, RJ, RP and MR. They differ only in the state
            // each one sets.
            return Traite(docnum, path, typeflux, xmlDoc, version, EtatInscription.RefusIntegration, Refus);
        }

        public static bool TraitementSIPBInscription(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, decimal numAction, VersionProjet version)
        {
            // Acceptance records the filing reference, then DateAccept as the processing time.
            return Traite(docnum, path, typeflux, xmlDoc, version, EtatInscription.Integree, (i, x, ns) => { Reference(i, x, ns); i.DateAccept = DateTime.Now; });
        }

        public static bool TraitementSIRGInscription(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, decimal numAction, VersionProjet version)
        {
            // Regularisation records the reference but sets no acceptance date.
            return Traite(docnum, path, typeflux, xmlDoc, version, EtatInscription.ReponseCHRecueEnCoursDeValidation, Reference);
        }

        public static bool TraitementSIRFInscription(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, decimal numAction, VersionProjet version)
        {
            return Traite(docnum, path, typeflux, xmlDoc, version, EtatInscription.EnvoyeeRefusee, Refus);
        }

        public static bool TraitementSIRJInscription(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, decimal numAction, VersionProjet version)
        {
            return Traite(docnum, path, typeflux, xmlDoc, version, EtatInscription.EnvoyeRejete, Refus);
        }

        public static bool TraitementSIRPInscription(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, decimal numAction, VersionProjet version)
        {
            return Traite(docnum, path, typeflux, xmlDoc, version, EtatInscription.EnvoyeRejetePartiel, Refus);
        }

        public static bool TraitementSIMRInscription(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, decimal numAction, VersionProjet version)
        {
            return Traite(docnum, path, typeflux, xmlDoc, version, EtatInscription.MentionRejetTotal, Refus);
        }

        /// <summary>The reply kind of an inscription file from its code-type-flux and type-reponse-ch labels (the kinds TraitementRetourCommon routes on).</summary>
        public static TypeFlux GetTypeFlux(string codeTypeFlux, string typeReponseCH, string codeTypeDossier)
        {
            // Example: ("SI", "RJ") gives RefusDefinitifInscription. "SI" with an unknown or null
            // reply type, or any other flux code, gives Indetermine.
            switch (codeTypeFlux)
            {
                case "RI": return TypeFlux.IntegrationInscription;
                case "AR": return TypeFlux.RefusIntegrationInscription;
                case "SI":
                    switch (typeReponseCH)
                    {
                        case "PB": return TypeFlux.AcceptationInscriptionInitiale;
                        case "RF": return TypeFlux.RefusInscription;
                        case "RJ": return TypeFlux.RefusDefinitifInscription;
                        case "RP": return TypeFlux.RejetPartielInscription;
                        case "RG": return TypeFlux.RegularisationInscription;
                        case "MR": return TypeFlux.MentionRejetInscription;
                    }
                    break;
            }
            return TypeFlux.Indetermine;
        }

        /// <summary>
        /// Any version other than 2009 or 2008 falls back to the 2007 namespaces.
        /// </summary>
        internal static XmlNamespaceManager Nsmgr(XmlDocument xmlDoc, VersionProjet version)
        {
            if (version == VersionProjet.Version2009) return NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            if (version == VersionProjet.Version2008) return NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            return NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
        }

        /// <summary>Refusal date from the label time stamp, reasons from the anomaly lines.</summary>
        internal static void Refus(Inscript inscript, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            // Without a label time stamp the refusal date is the processing time. Unspecified mode
            // keeps the clock time without any UTC or local conversion.
            XmlNode horodatage = xmlDoc.SelectSingleNode(XpathHorodatage, nsmgr);
            inscript.DateRefus = horodatage != null ? XmlConvert.ToDateTime(horodatage.InnerText, XmlDateTimeSerializationMode.Unspecified) : DateTime.Now;
            StringBuilder message = new StringBuilder();
            // Each anomaly text is followed by a newline. With no anomaly, Error becomes an empty
            // string, because it is replaced, not appended to.
            foreach (XmlNode ano in xmlDoc.SelectNodes(XpathAno, nsmgr))
                message.Append(ano.InnerText).Append(Environment.NewLine);
            inscript.Error = message.ToString();
        }

        /// <summary>Filing reference (year, code, sequence, SAGES code) given by the land registry.</summary>
        internal static void Reference(Inscript inscript, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            // Without a year nothing is changed. Once the year is there, the code and the sequence
            // are read unconditionally, while the SAGES code stays optional.
            XmlNode annee = xmlDoc.SelectSingleNode(XpathReference + "annee", nsmgr);
            if (annee == null) return;
            inscript.IntegrationAnneeReference = int.Parse(annee.InnerText);
            inscript.IntegrationReferenceCode = xmlDoc.SelectSingleNode(XpathReference + "code", nsmgr).InnerText;
            inscript.IntegrationNumeroReference = int.Parse(xmlDoc.SelectSingleNode(XpathReference + "sequence", nsmgr).InnerText);
            XmlNode sages = xmlDoc.SelectSingleNode(XpathReference + "code-sages", nsmgr);
            if (sages != null) inscript.CodeSagesPublication = sages.InnerText;
        }

        internal static bool Traite(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version, EtatInscription etat, Action<Inscript, XmlDocument, XmlNamespaceManager> maj)
        {
            // A document number of zero or less is not looked up and returns false.
            Inscript inscript = docnum > 0 ? Inscript.GetInscriptFromDocNum(docnum) : null;
            if (inscript == null) return false;
            // The delegate runs before Etat is set, with the namespace manager of the reply's
            // version.
            maj(inscript, xmlDoc, Nsmgr(xmlDoc, version));
            inscript.Etat = (int)etat;
            string relativepath = string.Empty;
            // History is written only after Save succeeds. Error is passed as the history message,
            // so an accepting reply carries whatever Error already held. The relative path set by
            // Historise is not returned to the caller.
            return inscript.Save() && Historise(inscript, path, typeflux, 0, inscript.Error ?? string.Empty, ref relativepath);
        }

        /// <summary>
        /// The flux file is stored first, which fills relativepath. Only if that succeeds is the
        /// history row written with that path, the flux kind as its number, and a yyyyMMddHHmmss
        /// time stamp.
        /// </summary>
        static bool Historise(Inscript inscript, string path, TypeFlux typeflux, int code, string message, ref string relativepath)
        {
            return Historique.Historique.SauvegardeFlux(path, (int)inscript.NumeroDossier, (int)inscript.NumeroActe, string.Empty, (int)inscript.Numero, typeflux, ref relativepath)
                && Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), inscript.NumeroDocument, string.Empty, ((int)typeflux).ToString(),
                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)inscript.NumeroActe, (int)inscript.NumeroDossier, code, message, ParametresIni.DernierConnecte, relativepath);
        }
    }
}
