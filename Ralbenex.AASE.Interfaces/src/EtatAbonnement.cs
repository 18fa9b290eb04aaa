namespace Ralbenex.AASE.Interfaces
{
    /// <summary>
    /// Retourne l'état de l'abonnement du notaire.
    /// </summary>
    public enum EtatAbonnement
    {
        /// <summary>
        /// L'etude est abonnée à EASE. Elle peut signer des actes.
        /// </summary>
        Abonne = 0, 
        /// <summary>
        /// Une etude non abonnée.
        /// </summary>
        NonAbonne, 
        /// <summary>
        /// Une etude qui était abonnée mais s'est désabonnée.
        /// </summary>
        Desabonne 
    };
}
