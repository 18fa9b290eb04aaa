namespace Ralbenex.AASE.Interfaces
{
    /// <summary>
    /// Paramètres refersant à la sérialisation du xml de dépot de minute dans le
    /// fichier Flux_Minute_Depot.xml.
    /// </summary>
    public interface IMinuteDepotParametres
    {
        /// <summary>
        /// Target path of the Flux_Minute_Depot.xml filing document.
        /// </summary>
        string FluxMinuteDepotPath { get; set; }
    }
}
