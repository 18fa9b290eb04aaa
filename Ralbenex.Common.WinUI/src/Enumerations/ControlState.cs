namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Etats possibles d'un contrôle.
	/// </summary>
	public enum ControlState
	{
		/// <summary>
		/// Contrôle dans son état normal
		/// </summary>
		Normal = 0, 

		/// <summary>
		/// Contrôle dans un état bloquant (Erreur)
		/// </summary>
		Error= 1,

		/// <summary>
		/// Contrôle dans un état non bloquant (Warning)
		/// </summary>
		Warning = 2,

		/// <summary>
		/// Contrôle dans un état non modifiable (Readonly)
		/// </summary>
		Readonly = 3
	}
}
