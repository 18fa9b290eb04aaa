namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// structure comportant les ecrans SecuNav
    /// </summary>
    internal struct Ecrans
    {
        #region Détail Droit
        /// <summary>
        /// ecran secunav détail des droits
        /// </summary>
        internal const string ListeDroits = "SN-ListeDroits";
        #endregion

        #region Détail Groupe
        /// <summary>
        /// ecran secunav détail des groupes
        /// </summary>
        internal const string CreerGroupe = "SN-CreerGroupe";
        /// <summary>
        /// écran pour modifier un utilisateur
        /// </summary>
        internal const string ModifierUtilisateur = "SN-ModifierUtilisateur";
        /// <summary>
        /// écran pour créer un utilisateur
        /// </summary>
        internal const string CreerUtilisateur = "SN-CreerUtilisateur";
        /// <summary>
        /// ecran secunav détail des groupes
        /// </summary>
        internal const string ModifierGroupe = "SN-ModifierGroupe";
        #endregion

        /// <summary>
        /// Screen identifiers share the "SN-" prefix; each value must stay unique.
        /// </summary>
        internal const string UtilisateursEtGroupes = "SN-UtilisateursEtGroupes";

        /// <summary>
        /// ecran des codes client
        /// </summary>
        internal const string CodesClient = "SN-CodesClient";

        #region NavigationDroits
        /// <summary>
        /// écran secunav pour créer un droit
        /// </summary>
        internal const string CreerDroit = "SN-CreerDroit";
        /// <summary>
        /// écran secunav pour modifier un droit
        /// </summary>
        internal const string ModifierDroit = "SN-ModifierDroit";
        #endregion

        #region NavigationPérimètres
        /// <summary>
        /// Perimeter screens; note the value of DroitsPerimetre differs from its member name.
        /// </summary>
        internal const string Perimetres = "SN-Perimetres";
        internal const string ModifierPerimetre = "SN-ModifierPerimetre";
        /// <summary>
        /// Value is "SN-DroitsParPerimetre", not the constant's name, so match on the string.
        /// </summary>
        internal const string DroitsPerimetre = "SN-DroitsParPerimetre";
        internal const string GroupesPerimetre = "SN-GroupesParPerimetre";
        internal const string UtilisateursPerimetre = "SN-UtilisateursParPerimetre";
        #endregion
        /// <summary>
        /// ecran secunav pour afficher la synthese des droits
        /// </summary>
        internal const string SyntheseDroitsUtilisateur = "SN-SyntheseDroitsUtilisateur";
        /// <summary>
        /// Screen identifier for module editing, following the same "SN-" convention.
        /// </summary>
        internal const string ModifierModule = "SN-ModifierModule";
    }
}
