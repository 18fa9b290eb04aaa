/*
 * Answers rights questions about a user, defaulting to the connected user, by checking the
 * module's administration right through SecuNav.
 */
using Ralbenex.Common.SecuNav;


namespace Ralbenex.GED.Common
{
    public class UserRights
    {
        public static bool IsGEDAdmin()
        {
            return IsGEDAdmin(Utilisateur.ObtenirUtilisateurConnecte());
        }

        /// <summary>
        /// True only when a non-null user's check for module GED and right ADMINISTRATEUR_GED
        /// returns AUTORISE.
        /// </summary>
        public static bool IsGEDAdmin(Utilisateur user)
        {
                if (user != null)
                {
                    if (user.VerifierAutorisation(GEDConstants.CodeModuleGed, GEDConstants.CODE_DROIT_ADMINISTRATION).Code == CODE_VERIFICATION_AUTORISATION.AUTORISE)
                        return true;
                    else
                        return false;
                }
                return false;
        }

        public static bool IsGEDPowerUser()
        {
                return IsGEDPowerUser(Utilisateur.ObtenirUtilisateurConnecte());
        }

        public static bool IsGEDPowerUser(Utilisateur user)
        {
            // Returns false for every user, whatever their rights.
            return false;
        }
    }
}
