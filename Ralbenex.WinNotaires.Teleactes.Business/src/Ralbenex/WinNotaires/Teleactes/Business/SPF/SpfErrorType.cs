namespace Ralbenex.WinNotaires.Teleactes.Business.SPF
{
    /// <summary>
    /// Identitification des types d'erreurs pour le SPF.
    /// </summary>
    public enum SpfErrorType
    {
        /// <summary>
        /// Pas d'erreure
        /// </summary>
        None = 0,

        /// <summary>
        /// La requête n'est pas validée au format LRA du SPF
        /// </summary>
        Lra,

        /// <summary>
        /// La requête n'est pas validée car des données de l'acte sont manquantes
        /// </summary>
        Real,

        /// <summary>
        /// Erreur inconnue
        /// </summary>
        Unknown
    }
}
