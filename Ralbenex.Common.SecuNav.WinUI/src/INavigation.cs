namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Intel: Interface de gestion des éléments de navigation permettant de gérer le panel qui contiendra les élements de navigation
    /// </summary>
    public interface INavigation
    {
        /// <summary>
        /// Gestionnaire de navigation
        /// </summary>
        NavigationManager NavigationManager { get; }
        /// <summary>
        /// Libellé de la session en cours
        /// </summary>
        string LibelleSession { get; set; }
    }
}
