namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Style des onglets.
	/// </summary>
	public enum TabStyle
	{
		/// <summary>
		/// Style carré
		/// </summary>
		Square = 0,

		/// <summary>
		/// Informé à Gauche
		/// </summary>
		IndexedLeft = 1,

		// The name RalbenexTabControl reads for the plain (square) tabs.
		Classic = Square
	}
}
