using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// Entry of a rights update: one function, an access level and whether the right is granted or
    /// withdrawn.
    /// </summary>
    public class SetDroitDTO
    {
        /// <summary>
        /// Niveau d'accès à la fonction
        /// </summary>
        public LieuStockage Niveau { get; set; }

        /// <summary>
        /// Fonction sur laquelle s'applique l'autorisation
        /// </summary>
        public DroitMicenFonction Fonction { get; set; }

        /// <summary>
        /// Indique si l'utilisateur a le droit ou non sur la fonction
        /// </summary>
        public bool Autorisation { get; set; }
    }
}
