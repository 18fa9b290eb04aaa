namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Style des coins du contour.
	/// </summary>
	public enum CornerStyle
	{
		/// <summary>
		/// Angle droit
		/// </summary>
		AngleDroit = 0,

		/// <summary>
		/// Arc
		/// </summary>
		Arc = 1,

		/// <summary>
		/// Biseau
		/// </summary>
		Biseau = 2,

		// The name RalbenexTabControl reads for the right-angled corners.
		Square = AngleDroit
	}
}
