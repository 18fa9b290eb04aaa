namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Requête de l'opération SuspendreSeanceSignatureADistance
    /// </summary>
    public class SuspendreSeanceSignatureRequest : ParameterRequest
    {
        /// <summary>
        /// Identifiant de la séance
        /// </summary>
        public string IdSeance { get; set; }
    }
}
