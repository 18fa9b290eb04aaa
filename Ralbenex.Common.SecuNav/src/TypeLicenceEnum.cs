namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Type de licence utilisateur.
    /// </summary>
    public enum TypeLicenceEnum
    {
        /// <summary>
        /// Aucun type de licence trouvée.
        /// </summary>
        Aucune = 1,
        /// <summary>
        /// Licence par module seulement (sans version ni restriction d'utilisateur).
        /// </summary>
        ParModule = 2,
        /// <summary>
        /// Licence par module et nombre de connexions simultanées (classique).
        /// </summary>
        ParModuleEtUtilisateur = 3,
        /// <summary>
        /// Licence par module et nombre de postes sur lesquels il est installé.
        /// </summary>
        ParModuleEtPoste = 4,
        /// <summary>
        /// Licence par version de module seulement (sans restrictions).
        /// </summary>
        ParVersion = 5,
        /// <summary>
        /// Licence par module et par numéro de version du module, et par nombre de connexions simultanées.
        /// </summary>
        ParVersionEtUtilisateur = 6,
        /// <summary>
        /// Licence par module et par numéro de version, et par nombre de postes sur lesquels il est installé.
        /// </summary>
        ParVersionEtPoste = 7,
        /// <summary>
        /// Licence par droit particulier seulement.
        /// </summary>
        ParDroit = 8,
        /// <summary>
        /// Licence par droit particulier et nombre de connexions simultanées.
        /// </summary>
        ParDroitEtUtilisateur = 9,
        /// <summary>
        /// Licence par droit particulier et nombre de postes sur lesquels il est installé.
        /// </summary>
        ParDroitEtPoste = 10,
        /// <summary>
        /// Licence par droit particulier et numéro de version du module.
        /// </summary>
        ParDroitEtVersion = 11,
        /// <summary>
        /// Licence par droit particulier, numéro de version du module, nombre de connexions simultanées.
        /// </summary>
        ParDroitEtVersionEtUtilisateur = 12,
        /// <summary>
        /// Licence par droit particulier, numéro de version du module, et nombre de postes sur lesquels il est installé.
        /// </summary>
        ParDroitEtVersionEtPoste = 13
    }
}
