using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// Flux à signer et identifiant de la séance
    /// </summary>
    public class PostRecueilClientDTO
    {
        /// <summary>
        /// Environnement de la plateforme
        /// </summary>
        public Environnement Environnement { get; set; }

        /// <summary>
        /// Flux de l'acte
        /// </summary>
        public string Flux { get; set; }

        /// <summary>
        /// Indentifiant de la séance de signature à distance
        /// </summary>
        public string IdSeance { get; set; }

        /// <summary>
        /// Informations de l'éditeur de l'acte
        /// </summary>
        public string LRA { get; set; }

        /// <summary>
        /// Informations de l'éditeur du coffre sécurisé
        /// </summary>
        public string SSII { get; set; }

        /// <summary>
        /// Informations sur la version de l'éditeur de l'acte
        /// </summary>
        public string VersionLRA { get; set; }
    }
}
