namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// DTO représentant une flux à signer ou un flux signé
    /// </summary>
    public class FluxAadDTO
    {
        /// <summary>
        /// Flux de l'acte
        /// </summary>
        public string Flux { get; set; }
    }
}
