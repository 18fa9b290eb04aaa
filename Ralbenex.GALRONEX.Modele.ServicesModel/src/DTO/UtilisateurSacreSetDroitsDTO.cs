using System.Collections.Generic;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// Rights update for one collaborator, carrying the list of SetDroitDTO entries to apply.
    /// </summary>
    public class UtilisateurSacreSetDroitsDTO
    {
        public UtilisateurSacreSetDroitsDTO()
        {
            // The list starts empty, never null, so entries can be added without a null check,
            // until the setter replaces it.
            Droits = new List<SetDroitDTO>();
        }

        /// <summary>
        /// Liste des droits
        /// </summary>
        public List<SetDroitDTO> Droits { get; set; }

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
