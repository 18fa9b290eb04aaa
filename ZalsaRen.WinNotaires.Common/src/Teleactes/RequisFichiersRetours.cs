/*
 * Defines the kinds of return file, each pairing a file-name prefix with a display label, and
 * gathers them in one shared list.
 */
using System.Collections.Generic;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    public static class RequisFichiersRetours
    {
        public static FichierRetour EtatReponse = new FichierRetour("etat-reponse_", "Etats réponses");
        /// <summary>
        /// This entry shares its label with EtatReponse, so only the prefix tells the two apart.
        /// </summary>
        public static FichierRetour AnnexeEtatReponse = new FichierRetour("annexe-etat-reponse_", "Etats réponses");
        public static FichierRetour RetourANFStock = new FichierRetour("retour-ANF-stock_", "ANF Stock - Compléments");
        public static FichierRetour FusionEtatReponse = new FichierRetour("fusion-etat-reponse_", "Etat réponse ANF fusionné");
        
        /// <summary>
        /// Static initializers run in textual order, so the four fields are set before this list
        /// reads them; declared above them, the list would hold nulls.
        /// </summary>
        public static List<FichierRetour> RequiRetourList = new List<FichierRetour>()
        {
            EtatReponse,
            AnnexeEtatReponse,
            RetourANFStock,
            FusionEtatReponse
        };
    }

    public class FichierRetour
    {
        public string Prefixe;
        public string Libelle;
        public FichierRetour(string prefixe, string libelle)
        {
            Prefixe = prefixe;
            Libelle = libelle;
        }
    }
}
