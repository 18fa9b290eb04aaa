namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// structure comportant les modes d'affichage SecuNav
    /// </summary>
    internal struct ModeAffichage
    {
        /// <summary>
        /// inaccessible caché
        /// </summary>
        internal const string InaccessibleCache = "Inaccessible caché";

        /// <summary>
        /// inaccessible grisé
        /// </summary>
        internal const string InaccessibleGrise = "Inaccessible grisé";
    }
}
