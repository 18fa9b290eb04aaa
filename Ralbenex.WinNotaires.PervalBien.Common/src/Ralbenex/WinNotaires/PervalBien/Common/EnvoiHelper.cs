using ZalsaRen.WinNotaires.Common;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    /// <summary>
    /// Classe d'aide à la gestion des réponses aux demandes d'informations PervalBien
    /// </summary>
    public class EnvoiHelper
    {
        /// <summary>
        /// Permet de définir le destinataire de ladresse de destination de l'envoi Perval Bien
        /// Par default, on renvoi PERVALBIEN, sauf si l'étude à un code postal se trouvant dans une liste prédéfinie, on retourne PERVAL
        /// </summary>
        /// <param name="codePostal"></param>
        /// <returns></returns>
        public static EnumDestinatairePervalBien GetDestinataire(string codePostal)
        {
            // Only the first two characters are compared, so any postcode of at least two
            // characters starting with one of the listed prefixes goes to Perval; null, empty or
            // one-character input goes to Bien.
            if (!string.IsNullOrEmpty(codePostal) && codePostal.Length >= 2)
            {
                string startlCP = codePostal.Substring(0, 2);
                foreach (string cp in new string[] { "75", "78", "92", "93", "94", "95", "77", "91" })
                    if (startlCP == cp) return EnumDestinatairePervalBien.Perval;
            }
            return EnumDestinatairePervalBien.Bien;
        }
    }
}
