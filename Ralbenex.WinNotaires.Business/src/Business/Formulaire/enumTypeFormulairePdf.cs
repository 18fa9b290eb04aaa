namespace Ralbenex.WinNotaires.Business.Formulaire
{
    /// <summary>
    /// Énumère la liste des différents types d'états pdf.
    /// </summary>
    public enum enumTypeFormulairePdf
    {
        // On initialise les types d'états pdf
        /// <summary>
        /// Indéterminé.
        /// </summary>
        GENERIQUE = 0,
        /// <summary>
        /// Valeur pour le formulaire PERVAL.
        /// </summary>
        PERVAL,

        /// <summary>
        /// Valeur pour le formulaire 2672.
        /// </summary>
        XF2672,

        /// <summary>
        /// Valeur pour le formulaire DCU.
        /// </summary>
        DCU,

        /// <summary>
        /// Valeur pour le formulaire Questionnaire Acte.
        /// </summary>
        XFQUESACT,

        /// <summary>
        /// Valeur pour le formulaire IAL.
        /// </summary>
        IAL,

        /// <summary>
        /// Valeur pour le formulaire 2734.
        /// </summary>
        XF2734,

        /// <summary>
        /// Valeur pour le formulaire dru mairie.
        /// </summary>
        DRU_MAIRIE,
    }
}
