namespace Ralbenex.WinNotaires.Data
{
    /// <summary>
    /// Interface pour la gestion des affichages
    /// </summary>
    public interface IDisplayName
    {
        /// <summary>
        /// The text shown to the user for the object.
        /// </summary>
        string DisplayName { get; }
    }
}
