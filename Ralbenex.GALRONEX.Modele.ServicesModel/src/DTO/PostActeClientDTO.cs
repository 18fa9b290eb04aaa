using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// Brouillon de l'acte pour les besoins de la signature / signature du client + chrono offices
    /// </summary>
    public class PostActeClientDTO
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="chronoOffice">Chrono Offices</param>
        /// <param name="flux">Flux brouillon de l'acte</param>
        /// <param name="lieuStockage">Lieu de stockage de l'acte : Local ou précentralisé</param>
        /// <param name="idSeance">Informations pour la séance de signature à distance</param>
        public PostActeClientDTO(string chronoOffice, string flux, LieuStockage lieuStockage, string idSeance)
        {
            // The values are stored as given; no check is made on the chrono, the flux or the
            // séance identifier.
            ChronoOffice = chronoOffice;
            Flux = flux;
            LieuStockage = lieuStockage;
            // The séance identifier links this draft to a remote signing séance.
            IdSeance = idSeance;
        }

        /// <summary>
        /// Chrono Offices de l'acte
        /// </summary>
        public string ChronoOffice { get; set; }

        /// <summary>
        /// Flux brouillon de l'acte en base 64 non zippé
        /// </summary>
        public string Flux { get; set; }

        /// <summary>
        /// Lieu de stockage de l'acte : Local ou précentralisé
        /// </summary>
        public LieuStockage LieuStockage { get; set; }

        /// <summary>
        /// Identifiant de la séance de signature à distance
        /// </summary>
        public string IdSeance { get; set; }
    }
}
