using System.Collections.Generic;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// DTO associé aux droits d'un utilisateur sacre
    /// </summary>
    public class UtilisateurSacreDroitsDTO
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public UtilisateurSacreDroitsDTO()
        {
            // The list starts empty, never null, so callers can enumerate it safely unless the
            // setter replaces it.
            Droits = new List<DroitDTO>();
        }

        /// <summary>
        /// Code CRPCEN du notaire
        /// </summary>
        public string Crpcen { get; set; }

        /// <summary>
        /// Liste des droits
        /// </summary>
        public List<DroitDTO> Droits { get; set; }

        /// <summary>
        /// Identifiant SACRE du collaborateur (peu importe sa categorie : clerc, secretaire, notaire, comptable
        /// </summary>
        public string IdCollaborateur { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Prénom
        /// </summary>
        public string Prenom { get; set; }

        /// <summary>
        /// Type de l'utilisateur
        /// </summary>        
        public MembreOfficeType TypeUtilisateur { get; set; }
    }
}
