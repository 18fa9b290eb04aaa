/*
 * Traces a PrevaliderActeResponse by appending what was deduced from the prevalidation reply after
 * the general section. That covers whether a decoded flux exists and the rules in three groups:
 * KO, OK and SKIPPED. Without a DTO nothing is deduced, and both items are marked undetermined.
 */
using System.Text;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Services.DTO.Extensions;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.Extensions
{
    /// <summary>
    /// Extensions pour la réponse de l'opération PrevaliderActeClient
    /// </summary>
    public static class PrevaliderActeResponseExtensions
    {
        /// <summary>
        /// Génère une chaine de caractère d'informations sur l'objet cible
        /// </summary>
        /// <param name="response">Réponse associée à l'opération</param>
        /// <returns>Une chaine texte d'information sur l'objet cible</returns>
        public static StringBuilder ToTrace(this PrevaliderActeResponse response)
        {
            var data = response.ToGeneralTrace();
            data.AppendLine();

            data.AppendLine("--- DONNEES DEDUITES ---");
            if (response.ReponseDTO == null)
            {
                data.AppendLine($"FluxDecode : Indéterminé");
                data.AppendLine($"Règles : Indéterminées");
            }
            else
            {
                // The decoded flux is never copied into this text; when it is present, the trace
                // only points to a file in the same folder.
                if (string.IsNullOrEmpty(response.FluxDecode))
                    data.AppendLine("FluxDecode : Aucun");
                else
                    data.AppendLine("FluxDecode : Voir fichier dans le même dossier");
                data.AppendLine();
                // Each rule group is checked on its own, so a null group prints <null> while the
                // others are still written through their titled ToTrace.
                if (response.ReglesKO == null)
                    data.AppendLine("Règles KO : <null>");
                else
                    data.AppendLine(response.ReglesKO.ToTrace("Règles KO")).AppendLine();
                if (response.ReglesOK == null)
                    data.AppendLine("Règles OK : <null>");
                else
                    data.AppendLine(response.ReglesOK.ToTrace("Règles OK")).AppendLine();
                if (response.ReglesSKIPPED == null)
                    data.AppendLine("Règles SKIPPED : <null>");
                else
                    data.AppendLine(response.ReglesSKIPPED.ToTrace("Règles SKIPPED")).AppendLine();
            }
            
            return data;
        }
    }
}
