using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// Données permettant de télécharger un acte depuis le référentiel centralisé.
    /// </summary>
    public class PostTelechargementDTO
    {
        /// <summary>
        /// Chrono MICEN de l'acte
        /// </summary>
        public string ChronoMicen { get; set; }

        /// <summary>
        /// Environnement pour le téléchargement
        /// </summary>
        public Services.DTO.APIRestDTO.Enumerations.Environnement Environnement { get; set; }

        /// <summary>
        /// Index du flux à télécharger
        /// </summary>
        public int Index { get; set; }
    }
}
