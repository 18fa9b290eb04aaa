/*
 * Writes the part of a trace shared by every parameter response: the technical and business error
 * flags with their descriptions, the message, any JSON exception, and whether a structured DTO
 * came back. The StringBuilder is returned still open, so type-specific ToTrace methods can append
 * their own sections to it.
 */
using System.Text;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.Extensions
{
    public static class ParameterResponseExtensions
    {
        /// <summary>
        /// Génère une chaine de caractère d'informations sur l'objet cible
        /// </summary>
        /// <param name="baseResponse">Réponse associée à l'opération</param>
        /// <returns>Une chaine texte d'information sur l'objet cible</returns>
        public static StringBuilder ToGeneralTrace<T>(this IParameterResponse<T> baseResponse)
        {
            var data = new StringBuilder("--- GENERAL ---").AppendLine();
            data.AppendLine($"Erreur technique : {baseResponse.HasErreurTechnique}");
            // Null and empty descriptions both print Aucune, so the trace never shows a blank
            // value after the colon.
            if (string.IsNullOrEmpty(baseResponse.ErreurTechnique))
                data.AppendLine("Description erreur technique : Aucune");
            else
                data.AppendLine($"Description erreur technique : {baseResponse.ErreurTechnique}");
            data.AppendLine($"Erreur métier : {baseResponse.HasErreurMetier}");
            if (string.IsNullOrEmpty(baseResponse.ErreurMetier))
                data.AppendLine("Description erreur métier : Aucune");
            else
                data.AppendLine($"Description erreur métier : {baseResponse.ErreurMetier}");
            if (string.IsNullOrEmpty(baseResponse.Message))
                data.AppendLine("Message : Aucun");
            else
                data.AppendLine($"Message : {baseResponse.Message}");
            // The JSON exception is expanded through its own ToTrace extension only when one is
            // present.
            if (baseResponse.JsonException == null)
                data.AppendLine("JsonException : Aucune");
            else
                data.AppendLine($"JsonException : {baseResponse.JsonException.ToTrace()}");
            data.AppendLine();
            // Only the presence of the DTO is noted here; describing its content is left to the
            // specific response extensions.
            if (baseResponse.ReponseDTO == null)
                data.AppendLine($"ReponseDTO : Aucun");
            else
                data.AppendLine($"ReponseDTO : Des données structurées existent");
            data.AppendLine();

            return data;
        }
    }
}
