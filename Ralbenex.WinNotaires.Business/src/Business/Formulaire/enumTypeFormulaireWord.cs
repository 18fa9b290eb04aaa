namespace Ralbenex.WinNotaires.Business.Formulaire
{
    /// <summary>
    /// Énumère la liste des formulaires word connus.
    /// </summary>
    public enum enumTypeFormulaireWord
    {
        // On initialise les types de formulaire Word
        /// <summary>
        /// Indéterminé.
        /// </summary>
        INCONNU = 0,
        /// <summary>
        /// Valeur pour le formulaire DIA.
        /// </summary>
        DIA,

        /// <summary>
        /// Valeur pour le formulaire SAFER_A_C.
        /// </summary>
        SAFER_A_C,

        /// <summary>
        /// Valeur pour le formulaire SAFER_B_D.
        /// </summary>
        SAFER_B_D,
    }
}
