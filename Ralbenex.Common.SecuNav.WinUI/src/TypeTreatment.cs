namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Intel:enumération des différentes opérations sur les datasets
    /// </summary>
    public enum TypeTreatment
    {
        /// <summary>
        /// Validation
        /// </summary>
        Valider,
        /// <summary>
        /// Annulation
        /// </summary>
        Annuler,
        /// <summary>
        /// Demande
        /// </summary>
        Demander
    } 
}
