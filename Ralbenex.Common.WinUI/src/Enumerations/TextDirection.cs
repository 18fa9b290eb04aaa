namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Direction horizontale du texte.
	/// </summary>
	public enum TextDirection
	{
		/// <summary>
		/// Gauche
		/// </summary>
		Gauche = 1,
		/// <summary>
		/// Droit
		/// </summary>
		Droit = 2,
	}
}
