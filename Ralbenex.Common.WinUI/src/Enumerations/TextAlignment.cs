namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Alignement d'un texte.
	/// </summary>
	public enum TextAlignment
	{
		/// <summary>
		/// Gauche
		/// </summary>
		Left = 0,
		/// <summary>
		/// Droit
		/// </summary>
		Right = 1,
		/// <summary>
		/// Centré
		/// </summary>
		Center = 2
	}
}
