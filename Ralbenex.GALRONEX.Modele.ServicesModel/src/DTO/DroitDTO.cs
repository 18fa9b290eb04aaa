using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// Right as it is read back: a function with its access level, without an explicit
    /// authorisation flag.
    /// </summary>
    public class DroitDTO
    {
        /// <summary>
        /// Fonction sur laquelle s'applique l'autorisation
        /// </summary>
        public DroitMicenFonction Fonction { get; set; }

        /// <summary>
        /// Niveau d'accès à la fonction
        /// </summary>
        public LieuStockage Niveau { get; set; }
    }
}
