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
        FermerSession = 5,
        // Les types de navigation des écrans de la partie 023 (SecuNav.WinUI).
        Ecran = 6,
        Retour = 7,
        Valider = 8,
        Annuler = 9,
        AnnulerTout = 10,
        Ok = 11,
        Quitter = 12,
        SortieAvecValeur = 13,
        FermerFenetreEtSauvegarder = 14,
        FermerFenetreEtAnnuler = 15
    }
}
