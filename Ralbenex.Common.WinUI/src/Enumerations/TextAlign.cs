namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Alignement Horizontal du Texte.
	/// </summary>
	public enum TextAlign
	{
		/// <summary>
		/// Gauche
		/// </summary>
		Left = 1,
		/// <summary>
		/// Droit
		/// </summary>
		Right = 2,
		/// <summary>
		/// Centré
		/// </summary>
		Center = 3,
		/// <summary>
		/// Justifié
		/// </summary>
		Justify = 4,
	}
}
