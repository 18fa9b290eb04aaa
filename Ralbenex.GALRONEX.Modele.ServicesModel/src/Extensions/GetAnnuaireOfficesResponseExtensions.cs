/*
 * Produces the trace text for a GetAnnuaireOfficesResponse the same way as for the office-info
 * response. The general section comes first, then a DONNEES DEDUITES section with one line about
 * the directory. Each else-if guards the next member access, so a null ReponseDTO, Annuaire or
 * Offices array ends the chain before Length is read.
 */
using System.Text;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.RmnNG;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.Extensions
{
    /// <summary>
    /// Extensions de la classe GetAnnuaireOfficesResponse
    /// </summary>
    public static class GetAnnuaireOfficesResponseExtensions
    {
        /// <summary>
        /// Génère une chaine de caractère d'informations sur l'objet cible
        /// </summary>
        /// <param name="response">Réponse associée à l'opération</param>
        /// <returns>Une chaine texte d'information sur l'objet cible</returns>
        public static StringBuilder ToTrace(this GetAnnuaireOfficesResponse response)
        {
            var data = response.ToGeneralTrace();
            data.AppendLine();

            // Separates the generic response details from the lines deduced from the directory
            // content.
            data.AppendLine("--- DONNEES DEDUITES ---");
            #region To
            if (response.ReponseDTO == null)
            {
                data.AppendLine($"ReponseDTO : <null>");
            }
            else if (response.ReponseDTO.Annuaire == null)
            {
                data.AppendLine($"ReponseDTO.Annuaire : <null>");
            }
            else if (response.ReponseDTO.Annuaire.Offices == null)
            {
                data.AppendLine($"ReponseDTO.Annuaire : La liste d'offices est nulle");
            }
            else if (response.ReponseDTO.Annuaire.Offices.Length == 0)
            {
                // An empty but non-null array is reported apart from a null one, so the trace
                // shows whether the service sent a list at all.
                data.AppendLine($"ReponseDTO.Annuaire.Offices : La liste d'offices ne contient aucun élément");
            }
            else if (response.ReponseDTO.Annuaire.Offices.Length == 1)
            {
                data.AppendLine($"ReponseDTO.Annuaire.Offices : 1 office trouvé");
            }
            else if (response.ReponseDTO.Annuaire.Offices.Length > 1)
            {
                data.AppendLine($"ReponseDTO.Annuaire.Offices : {response.ReponseDTO.Annuaire.Offices.Length} offices trouvées");
            }
            #endregion
            return data;
        }
    }
}
