namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// Combine modes for the CombineRgn GDI method.
	/// </summary>
	public enum CombineRgnMode: int
	{
		/// <summary>
		/// Creates the intersection of the two combined regions.
		/// </summary>
		RGN_AND = 1,

		/// <summary>
		/// Creates the union of two combined regions.
		/// </summary>
		RGN_OR = 2,

		/// <summary>
		/// Creates the union of two combined regions except for any overlapping areas.
		/// </summary>
		RGN_XOR = 3,

		/// <summary>
		/// Combines the parts of hrgnSrc1 that are not part of hrgnSrc2. 
		/// </summary>
		RGN_DIFF = 4,

		/// <summary>
		/// Creates a copy of the region identified by hrgnSrc1. 
		/// </summary>
		RGN_COPY = 5
	}
}
