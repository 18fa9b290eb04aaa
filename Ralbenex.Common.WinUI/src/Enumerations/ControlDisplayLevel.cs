namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Niveau d'affichage du contrôle.
	/// </summary>
	public enum ControlDisplayLevel
	{
		/// <summary>
		/// Niveau 1.
		/// </summary>
		Level1 = 0,
		/// <summary>
		/// Niveau 2.
		/// </summary>
		Level2 = 1
	}
}
