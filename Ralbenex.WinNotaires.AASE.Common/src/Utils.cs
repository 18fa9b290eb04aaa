using System.IO;
using Ralbenex.WinNotaires.Data;
using static Ralbenex.AASE.Interfaces.Enumerations;
using Ralbenex.WinNotaires.AAE.Services;

namespace Ralbenex.WinNotaires.AASE.Common
{
    /// <summary>
    /// Classe d'utilitaires génériques.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Retourne le Mode Communication avec l'OSF : Web service ou Partage de fichier.
        /// </summary>
        /// <returns>Mode de Communication OSF</returns>
        public static ModeCommunicationOSF ModeCommunicationOSF()
        {
            // A true ini flag selects the web service; anything else means file sharing. It is
            // read again on every call.
            return ParametresIni.ModeCommunicationOSF_TSE ? Ralbenex.AASE.Interfaces.Enumerations.ModeCommunicationOSF.TSE : Ralbenex.AASE.Interfaces.Enumerations.ModeCommunicationOSF.Normal;
        }

        /// <summary>
        /// Ensures the annexes folder exists, then returns id plus ".PDF"; the file itself is not
        /// created.
        /// </summary>
        public static string GetAnnexeFileNameTemp(string id)
        {
            Util.CreateDirectoryIfNotExist(Constantes.AnnexesTempPath);

            return Path.Combine(Constantes.AnnexesTempPath, id + ".PDF");
        }

        /// <summary>
        /// Retourne le chemin d'accès temporaire du fichier GED dont le nom original se fait dans un repertoire appelé GED.
        /// </summary>
        /// <param name="nom">Nom du fichier</param>
        /// <param name="identifiant">Identifiant du fichier, utilisé pour garantir l'unicité du chemin</param>
        /// <returns>Chemin d'accès temporaire du fichier GED</returns>
        public static string GetGEDTempFilePath(string nom, long identifiant)
        {
            var xExtension = Path.GetExtension(nom);
            var xNomSansExt = Path.ChangeExtension(nom, null);

            Util.CreateDirectoryIfNotExist(Constantes.GedTempPath);

            // The identifier goes first in brackets so that GED files sharing a name do not
            // collide, e.g. "acte.docx" with 42 gives "(42) acte.docx".
            var xNomFichier = string.Format("({1}) {0}", xNomSansExt, identifiant);
            // ChangeExtension puts the original extension back; a name without an extension stays
            // without one.
            return Path.ChangeExtension(Path.Combine(Constantes.GedTempPath, xNomFichier), xExtension);
        }
    }
}
