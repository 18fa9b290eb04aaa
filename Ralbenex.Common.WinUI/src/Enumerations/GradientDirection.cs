namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Sens d'un dégradé de couleurs.
	/// </summary>
	public enum GradientDirection
	{
		/// <summary>
		/// Horizontal
		/// </summary>
		Horizontal = 0,

		/// <summary>
		/// Vertical
		/// </summary>
		Vertical = 1,

		/// <summary>
		/// Diagonal descendant
		/// </summary>
		DiagonalDescendant = 2,

		/// <summary>
		/// Diagonal montant
		/// </summary>
		DiagonalMontant = 3
	}
}
