using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Requête de l'opération RecupererSeanceSignatureADistance
    /// </summary>
    public class RecupererSeanceSignatureRequest : ParameterRequest
    {
        /// <summary>
        /// Identifiant de la séance
        /// </summary>
        public string IdSeance { get; set; }

        /// <summary>
        /// Type de retour souhaité
        /// </summary>
        public Enumerations.TypeRetourSouhaite TypeRetour { get; set; }

        /// <summary>
        /// Permet de déterminer s'il faut récupérer ou non les actes écrits mais impartaits
        /// </summary>
        public bool RecupererActeImparfaitEnPlusDesRecueils { get; set; }
    }
}
