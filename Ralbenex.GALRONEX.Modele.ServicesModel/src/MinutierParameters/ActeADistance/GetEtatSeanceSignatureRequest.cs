using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Requête de l'opération GetEtatSeanceSignatureADistance
    /// </summary>
    public class GetEtatSeanceSignatureRequest : ParameterRequest
    {
        /// <summary>
        /// Type de retour souhaité
        /// </summary>
        public TypeRetourSouhaite TypeRetour { get; set; }

        /// <summary>
        /// Identifiant de la séance
        /// </summary>
        public string IdSeance { get; set; }
    }

}
