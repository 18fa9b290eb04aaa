namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Type de signature
    /// </summary>
    public enum TypeSignatureSSP
    {
        /// <summary>
        /// Stylet
        /// </summary>
        Stylet,

        /// <summary>
        /// Tablette
        /// </summary>
        Tablette
    }
}
