namespace Ralbenex.WinNotaires.Business.Ged
{
    /// <summary>
    /// Liste des type d'indexation possible de la GED
    /// </summary>
    public enum GedOnlineTypeIndex : int
    {
        /// <summary>
        /// Value Client
        /// </summary>
        Client = 0,
        /// <summary>
        /// Value Dossier
        /// </summary>
        Dossier = 2,
        /// <summary>
        /// Value Acte
        /// </summary>
        Acte = 1,
        /// <summary>
        /// Value Bien
        /// </summary>
        Bien = 3,
        /// <summary>
        /// Value Lot
        /// </summary>
        Lot = 4
    }
}
