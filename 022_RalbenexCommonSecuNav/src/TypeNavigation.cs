namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Type de navigation dans les écrans.
    /// </summary>
    public enum TypeNavigation
    {
        /// <summary>
        /// Non renseigné.
        /// </summary>
        NonRenseigne = 0,
        /// <summary>
        /// Précédent.
        /// </summary>
        Precedent = 1,
        /// <summary>
        /// Suivant.
        /// </summary>
        Suivant = 2,
        /// <summary>
        /// Valider.
        /// </summary>
        ValiderEcran = 3,
        /// <summary>
        /// Annuler.
        /// </summary>
        AnnulerEcran = 4,
        /// <summary>
        /// Fermer session.
        /// </summary>
        FermerSession = 5
    }
}
