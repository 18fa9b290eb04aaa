namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Position de l'ombre.
	/// </summary>
	public enum ShadowPosition
	{
		/// <summary>
		/// Dessous-droite
		/// </summary>
		BottomRight = 0,

		/// <summary>
		/// Dessous
		/// </summary>
		Bottom = 1
	}
}
