using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// DTO représentant la séance et un flux d'acte associé à la séance
    /// </summary>
    public class FluxSeanceDTO
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="flux">Flux d'acte en Base64</param>
        /// <param name="hashBase64">Hash du flux en Base64, utilisé pour la signature</param>
        public FluxSeanceDTO(string flux, string hashBase64)
        {
            // Both values are stored unchanged; nothing here checks that HashBase64 matches Flux.
            Flux = flux;
            HashBase64 = hashBase64;
        }

        /// <summary>
        /// Flux de l'acte
        /// </summary>
        public string Flux { get; set; }

        /// <summary>
        /// HashBase64 du flux pour les besoins de la signature
        /// </summary>
        public string HashBase64 { get; set; }
    }
}
