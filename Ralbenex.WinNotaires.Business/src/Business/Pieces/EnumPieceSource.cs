namespace Ralbenex.WinNotaires.Business.Pieces
{
    /// <summary>
    /// Enumération des sources de recherche d'une pièce
    /// </summary>
    public enum EnumPieceSource
    {
        /// <summary> 
        /// Source Activité Dossier 
        /// </summary>
        ActiviteDossier,

        /// <summary>
        /// Source Ged
        /// </summary>
        Ged
    }
}
