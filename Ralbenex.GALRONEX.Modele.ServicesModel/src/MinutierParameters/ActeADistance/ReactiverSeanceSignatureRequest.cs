namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Requête de l'opération ReactiverSeanceSignatureADistance
    /// </summary>
    public class ReactiverSeanceSignatureRequest : ParameterRequest
    {
        /// <summary>
        /// Identifiant de la séance
        /// </summary>
        public string IdSeance { get; set; }
    }

}
