namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Mode d'affichage d'un contrôle.
	/// </summary>
	public enum ControlDisplayMode
	{
		/// <summary>
		/// Mode normal.
		/// </summary>
		None,

		/// <summary>
		/// Information (affiche les icônes des informations qualitatives).
		/// </summary>
		Information,

		/// <summary>
		/// Readonly (le contrôle est grisé...).
		/// </summary>
		Readonly,
	}
}
