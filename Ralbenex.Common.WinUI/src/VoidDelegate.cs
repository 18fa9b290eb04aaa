namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// Déclaration d'un delegate type, pour les fonctions trigger
	/// </summary>
	public delegate void VoidDelegate();
}
