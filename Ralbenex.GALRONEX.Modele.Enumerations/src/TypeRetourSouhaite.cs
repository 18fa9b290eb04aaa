namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Metadonnees is 0, so an unset field defaults to returning metadata only.
    /// </summary>
    public enum TypeRetourSouhaite
    {
        /// <summary>
        /// Retourner uniquement les metadonnées
        /// </summary>
        Metadonnees,

        /// <summary>
        /// Retourner les metadonnées et les binaires
        /// </summary>
        Binaires,

        /// <summary>
        /// Retourner une url présignée vers les binaires
        /// </summary>
        UrlPresignee,

        /// <summary>
        /// Retourner les binaires directement
        /// </summary>
        BytesDirect
    }
}
