namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Requête de l'opération SupprimerSeanceSignatureADistance
    /// </summary>
    public class SupprimerSeanceSignatureRequest : ParameterRequest
    {
        /// <summary>
        /// Identifiant de la séance
        /// </summary>
        public string IdSeance { get; set; }
    }
}
