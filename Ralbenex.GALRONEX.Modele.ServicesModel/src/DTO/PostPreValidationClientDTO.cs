namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// Flux de l'acte pour les besoins de la preVaidation
    /// </summary>
    public class PostPreValidationClientDTO
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="fluxAPrevalider">Flux de l'acte</param>
        public PostPreValidationClientDTO(string fluxAPrevalider)
        {
            // The flux is stored unchanged, with no check on its content.
            FluxAPrevalider = fluxAPrevalider;
        }

        /// <summary>
        /// Flux de l'acte
        /// </summary>
        public string FluxAPrevalider { get; set; }
    }
}
