namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Intel:Etat d'une propriété
    /// </summary>
    public enum PropertyState
    {
        /// <summary>
        /// Editable
        /// </summary>
        Editable,
        /// <summary>
        /// Lecture seule
        /// </summary>
        ReadOnly,
        /// <summary>
        /// Cachée
        /// </summary>
        Hidden
    }
}
