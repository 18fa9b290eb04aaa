namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Catégories de filtre pour la GUI
    /// </summary>
    public enum FiltreListeParties
    {
        /// <summary>
        /// Values follow declaration order with All = 0 as the default. Inserting a category shifts
        /// the numbers of those after it.
        /// </summary>
        All,
        ActifsEtNonSignes,
        Inactifs,
        AyantSigne,
        ListeSeanceSignature
    }
}
