namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Alignement d'un texte.
	/// </summary>
	public enum DetailedTextAlignment
	{
		/// <summary>
		/// Haut gauche
		/// </summary>
		HautGauche = 1,

		/// <summary>
		/// Haut droit
		/// </summary>
		HautDroit = 2,

		/// <summary>
		/// Haut centre
		/// </summary>
		HautCentre = 3, 

		/// <summary>
		/// Centre gauche
		/// </summary>
		CentreGauche = 4,

		/// <summary>
		/// Centre droit
		/// </summary>
		CentreDroit = 5,

		/// <summary>
		/// Centre centre
		/// </summary>
		CentreCentre = 6, 

		/// <summary>
		/// Bas gauche
		/// </summary>
		BasGauche = 7, 

		/// <summary>
		/// Bas droit
		/// </summary>
		BasDroit = 8,

		/// <summary>
		/// Bas centre
		/// </summary>
		BasCentre = 9
	}
}
