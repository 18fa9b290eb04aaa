namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    /// <summary>
    /// Requête associé à l'opération SignerDeposerRecueilActeADistance
    /// </summary>
    public class SignerDeposerRecueilSignatureCompletRequest : ParameterRequest
    {
        /// <summary>
        /// Flux au format Xml non zippé et encodé en Base 64
        /// </summary>
        public string FluxBaseNonZippe { get; set; }

        /// <summary>
        /// Indentifiant de la séance de signature à distance
        /// </summary>
        public string IdSeance { get; set; }
    }
}
