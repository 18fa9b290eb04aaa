/*
 * Builds the string keys under which images and mentions are looked up, by joining a fixed prefix,
 * the given ids and a fixed suffix with dots, and holds reserved file names and the CARTOUCHE
 * field placeholder. The methods only concatenate strings and check nothing, so every side that
 * builds or reads a key must pass the same ids in the same order.
 */
namespace Ralbenex.GALRONEX.Common
{
    public static class Constantes
    {
        #region NomsDesFichierDesPdfs

        public const string ANNEXE_PDF_EXTERNAL = "DOCUMENT PDF HORS FLUX";

        #endregion NomsDesFichierDesPdfs

        #region Noms réservés des fichiers

        public const string EXTENSION_OSF = "osf";
        public const string FLUX_AVANT_SIGNATURE_NOTAIRE = "Flux_avant_notaire.xml";
        public const string FLUX_AVANT_SIGNATURE_CLERC = "Flux_avant_clerc.xml";
        public const string ANNEXE_RECAPITULATIVE = "DONT_AASE";
        public const string ANNEXES_EXTRACTED_DIRECTORY_TSE_OPTIMISATION = "Annexes";
        public const string PREFIXE_FLUX_A_PREVALIDER = "Prevalidation_";

        #endregion Noms réservés des fichiers

        /// <summary>
        /// Example: "R1" gives "Recueil.ImageCorps.R1"; a null id is concatenated as empty, giving
        /// "Recueil.ImageCorps.".
        /// </summary>
        public static string KeyImageCorpsRecueil(string recueilId)
        {
            return @"Recueil.ImageCorps." + recueilId;
        }

        /// <summary>
        /// Example: ("R1", "S2") gives "SignaturePartie.R1.S2".
        /// </summary>
        public static string KeyImageSignaturePartie(string recueilId, string signatureId)
        {
            return "SignaturePartie." + recueilId + "." + signatureId;
        }

        public static string KeyImageCorpsAnnexe(string annexeId)
        {
            return @"Annexe.ImageCorps." + annexeId;
        }

        #region Tags pour les certificats

        /// <summary>
        /// With base64 false the key is the same as KeyImageCorpsAnnexe for that id; with true,
        /// ".Base64" is appended, so "A1" gives "Annexe.ImageCorps.A1.Base64".
        /// </summary>
        public static string KeyImageCorpsAnnexeActe(string annexeId, bool base64)
        {
            if (base64)
                return @"Annexe.ImageCorps." + annexeId + ".Base64";

            return @"Annexe.ImageCorps." + annexeId;
        }

        public static string KeyImageCorpsActe()
        {
            return @"Acte.ImageCorps";
        }

        public static string KeyImageCorpsMentionConformiteCopieAuthentique(string chronoMicen)
        {
            return "MentionConformiteCopieAuthentique." + chronoMicen + ".ImageCorps";
        }

        public static string KeyImageCorpsMentionDelivranceCopieExecutoire(string chronoMicen)
        {
            return "MentionDelivranceCopieExecutoire." + chronoMicen + ".ImageCorps";
        }

        public static string KeyImageCorpsCopieExecutoireSansCartouche(string chronoMicen)
        {
            return "CopieExecutoireSansCartouche." + chronoMicen + ".ImageCorps";
        }

        public static string KeyImageCorpsEnteteCopieExecutoire(string chronoMicen)
        {
            return "EnteteCopieExecutoire." + chronoMicen + ".ImageCorps";
        }

        #endregion Tags pour les certificats

        public static string KeyImageCorpsNote(string chronoMicen, string index)
        {
            return "Note." + chronoMicen + "." + index + ".ImageCorps";
        }

        /// <summary>
        /// The annexe id comes after the note key, so ("A1", "C9", "2") gives
        /// "Note.C9.2.ImageCorps.A1", which starts with the KeyImageCorpsNote key for "C9" and "2".
        /// </summary>
        public static string KeyImageCorpsAnnexeNote(string annexeId, string chronoMicen, string index)
        {
            return "Note." + chronoMicen + "." + index + ".ImageCorps." + annexeId;
        }

        public static string KeyMention(string mentionId)
        {
            return "Mention." + mentionId;
        }

        /// <summary>
        /// Example: ("M1", "A1") gives "Mention.M1.A1", which is the KeyMention key for "M1"
        /// followed by the annexe id.
        /// </summary>
        public static string KeyAnnexeMention(string mentionId, string annexeId)
        {
            return "Mention." + mentionId + "." + annexeId;
        }

        /// <summary>
        /// Same layout as KeyImageCorpsAnnexeNote under the "Mention." prefix, with the chrono
        /// value second: ("A1", "C9", "2") gives "Mention.C9.2.ImageCorps.A1".
        /// </summary>
        public static string KeyImageCorpsAnnexeMention(string annexeId, string chronoMicen, string index)
        {
            return "Mention." + chronoMicen + "." + index + ".ImageCorps." + annexeId;
        }

        public static string KeyImageCorpsMention(string mentionId, string index)
        {
            return "Mention." + mentionId + "." + index + ".ImageCorps";
        }

        public static class ChampsPdf
        {
            public const string CARTOUCHE = "[CARTOUCHE]";
        }

        /// <summary>The signing method recorded for a copy (ProjetSignature, 001).</summary>
        public const string SignerMethodCopie = "Copie";
    }
}
