namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    /// <summary>
    /// Requests the registry state of one deed.
    /// </summary>
    public class GetEtatActeRequest : ParameterRequest
    {
        /// <summary>
        /// Parameterless constructor kept for serialization.
        /// </summary>
        private GetEtatActeRequest() { }
        public GetEtatActeRequest(string chronoMicen) { this.ChronoMicen = chronoMicen; }

        /// <summary>
        /// Code micen du dossier à récupérer
        /// </summary>
        public string ChronoMicen { get; set; }
    }
}
