// Written for the rebuild: the first commit calls this class (TraitementRetourCommon) but does not hold it.
// Replies to rectifying slips (BORR: an Inscript of type BordereauRectificatif, regularisation file "G"),
// on the pattern of TraitementRetourAttr; the record updates are those of TraitementRetourInscription.
using System;
using System.IO;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Routes rectifying-slip replies to the TraitementRetourInscription handlers, each given 0 as
    /// its fifth argument. TraitementRetourAO picks out, from the shared notices folder, only the
    /// files whose transfer belongs to a slip.
    /// </summary>
    public static class TraitementRetourBORR
    {
        /// <summary>Transfer notices of regularisation files (TELEACTES_REGUL_…) whose transfer pays a rectifying slip.</summary>
        public static bool TraitementRetourAO()
        {
            // Only the catch sets this to false, and each slip handled overwrites it, so the
            // result is whichever came last: a caught exception or a TraitementAO result.
            bool retour = true;
            // Only the first character of this id is compared with the file name. For example, an
            // id of 37 accepts any transfer segment starting with '3'.
            string idbasewinnot = Parametres.IDWinnot.ToString();
            // With no notices folder there is nothing to process, and the scan reports success.
            if (!Directory.Exists(Parametres.RepertoireDesAO)) return retour;
            foreach (string path in Directory.GetFiles(Parametres.RepertoireDesAO, "*.xml"))
            {
                string nom = Path.GetFileNameWithoutExtension(path);
                // A file is kept when its name starts with the configured mask or with the literal
                // TELEACTES_REGUL_ prefix.
                if (string.IsNullOrEmpty(nom) || !(nom.StartsWith(Parametres.MasqueAORegulTA) || nom.StartsWith("TELEACTES_REGUL_"))) continue;
                string[] parts = nom.Split('_');
                try
                {
                    // The transfer segment is the one before last. For TELEACTES_REGUL_312_X the
                    // parts are TELEACTES, REGUL, 312, X, so test is "312": '3' must match the
                    // base id and virnum becomes 12. Names with fewer than three parts give an
                    // empty test and are skipped.
                    string test = parts.Length > 2 ? parts[parts.Length - 2] : string.Empty;
                    if (test.Length < 2 || !test[0].Equals(idbasewinnot[0])) continue;
                    // A non-numeric remainder makes int.Parse throw, which lands in the catch and
                    // marks the run failed.
                    int virnum = int.Parse(test.Substring(1));
                    Ddevir da = Ddevir.GetDdevir(virnum);
                    // Deposit regularisations (ATTR) share the file names; only slips are handled here.
                    if (da != null && Inscript.GetInscriptFromVirNum(da.VirNum) != null)
                        retour = TraitementRetourInscription.TraitementAO(virnum, path);
                }
                catch
                {
                    // Any exception from parsing, a record lookup or the handler fails the run but
                    // does not stop the loop, so the remaining files are still tried.
                    retour = false;
                }
            }
            return retour;
        }

        /// <summary>
        /// Each reply handler below passes its arguments through unchanged to the matching
        /// inscription handler.
        /// </summary>
        public static bool TraitementRI_Borr(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            return TraitementRetourInscription.TraitementRIInscription(docnum, path, typeflux, xmlDoc, 0, version);
        }

        public static bool TraitementAR_Borr(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            return TraitementRetourInscription.TraitementARInscription(docnum, path, typeflux, xmlDoc, 0, version);
        }

        public static bool TraitementSIPB_Borr(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            return TraitementRetourInscription.TraitementSIPBInscription(docnum, path, typeflux, xmlDoc, 0, version);
        }

        public static bool TraitementSIRG_Borr(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            return TraitementRetourInscription.TraitementSIRGInscription(docnum, path, typeflux, xmlDoc, 0, version);
        }

        public static bool TraitementSIRF_Borr(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            return TraitementRetourInscription.TraitementSIRFInscription(docnum, path, typeflux, xmlDoc, 0, version);
        }

        public static bool TraitementSIRJ_Borr(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            return TraitementRetourInscription.TraitementSIRJInscription(docnum, path, typeflux, xmlDoc, 0, version);
        }

        public static bool TraitementSIRP_Borr(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            return TraitementRetourInscription.TraitementSIRPInscription(docnum, path, typeflux, xmlDoc, 0, version);
        }

        public static bool TraitementSIMR_Borr(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            return TraitementRetourInscription.TraitementSIMRInscription(docnum, path, typeflux, xmlDoc, 0, version);
        }

        /// <summary>The reply kind of a rectifying-slip file from its code-type-flux and type-reponse-ch labels (the kinds TraitementRetourCommon routes on).</summary>
        public static TypeFlux GetTypeFlux(string codeTypeFlux, string typeReponseCH, string codeTypeDossier)
        {
            // Only the codes listed map to a kind. Any other code, including a null one, yields
            // Indetermine, and codeTypeDossier is never read.
            switch (codeTypeFlux)
            {
                case "RI": return TypeFlux.IntegrationBorr;
                case "AR": return TypeFlux.RefusIntegrationBorr;
                case "SI":
                    switch (typeReponseCH)
                    {
                        case "PB": return TypeFlux.AcceptationBorrInitial;
                        case "RF": return TypeFlux.RefusBorr;
                        case "RJ": return TypeFlux.RefusDefinitifBorr;
                        case "RP": return TypeFlux.RejetPartielBorr;
                        case "RG": return TypeFlux.PublicationRegularisationBorr;
                        case "MR": return TypeFlux.MentionRejetBorr;
                    }
                    // An SI reply whose type-reponse-ch is not among the six above falls through
                    // to Indetermine.
                    break;
            }
            return TypeFlux.Indetermine;
        }
    }
}
