using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// Acte au format Json pour les besoins de la signature.
    /// </summary>
    public class PostActeScellementClient
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="flux">Flux de l'acte</param>
        /// <param name="lieuStockage">Lieu de stockage à utiliser ultérieurement pour signer l'acte.</param>
        public PostActeScellementClient(string flux, LieuStockage lieuStockage)
        {
            // The storage location travels with the flux because it is used later, when the deed
            // is signed.
            Flux = flux;
            LieuStockage = lieuStockage;
        }

        /// <summary>
        /// Flux de l'acte
        /// </summary>
        public string Flux { get; set; }

        /// <summary>
        /// Localisation de l'acte : En local, dans le répertoire d'attente pour le signataire, ou
        /// dans le référentiel centralisé.
        /// </summary>
        public LieuStockage LieuStockage { get; set; }
    }
}
