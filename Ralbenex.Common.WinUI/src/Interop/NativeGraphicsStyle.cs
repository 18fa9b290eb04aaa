namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// Defines the DC type of the Create methods of NativeGraphics.
	/// </summary>
	public enum NativeGraphicsStyle
	{
		/// <summary>
		/// A Window DC is used (covering the whole window, including borders and non client
		/// areas).
		/// </summary>
		WindowDC,
		/// <summary>
		/// A Client DC is used (covering only the client area of the window).
		/// </summary>
		ClientDC,
		/// <summary>
		/// The DC is obtained from the BeginPaint method (preferable in WM_PAINT handlers).
		/// </summary>
		WmPaint
	}
}
