namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Requête de l'opération GetRecueilSignatureIncompletActeADistance
    /// </summary>
    public class GetRecueilSignatureIncompletRequest : ParameterRequest
    {
        /// <summary>
        /// Identifiant de la séance
        /// </summary>
        public string IdSeance { get; set; }

        /// <summary>
        /// Permet de déterminer s'il faut récupérer ou non les actes écrits mais impartaits
        /// </summary>
        public bool RecupererActeImparfaitEnPlusDuRecueil { get; set; }
    }

}
