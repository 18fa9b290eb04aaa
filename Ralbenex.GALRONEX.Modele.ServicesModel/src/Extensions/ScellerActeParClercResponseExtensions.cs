using System.Text;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.Extensions
{
    /// <summary>
    /// Extensions pour la réponse de l'opération ScellerActeParClerc
    /// </summary>
    public static class ScellerActeParClercResponseExtensions
    {
        /// <summary>
        /// Génère une chaine de caractère d'informations sur l'objet cible
        /// </summary>
        /// <param name="response">Réponse associée à l'opération</param>
        /// <returns>Une chaine texte d'information sur l'objet cible</returns>
        public static StringBuilder ToTrace(this ScellerActeParClercResponse response)
        {
            var data = response.ToGeneralTrace();
            data.AppendLine();
            data.AppendLine("--- DONNEES DEDUITES ---");
            // Without a payload the decoded flux cannot be judged, so the trace says "Indéterminé"
            // rather than "Aucun".
            if (response.ReponseDTO == null)
            {
                data.AppendLine($"FluxDecode : Indéterminé");
            }
            else
            {
                // The flux itself is not written here; the trace only points to the file stored in
                // the same folder.
                if (string.IsNullOrEmpty(response.FluxDecode))
                    data.AppendLine("FluxDecode : Aucun");
                else
                    data.AppendLine("FluxDecode : Voir fichier dans le même dossier");
                data.AppendLine();
            }
            return data;
        }
    }
}
