using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// Summary description for FORMATRANGE.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct FORMATRANGE 
	{
		/// <summary>
		/// Actual DC to draw on
		/// </summary>
		public IntPtr hdc;
		/// <summary>
		/// Target DC for determining text formatting
		/// </summary>
		public IntPtr hdcTarget;
		/// <summary>
		/// Region of the DC to draw to (in twips)
		/// </summary>
		public RECT rc;
		/// <summary>
		/// Region of the whole DC (page size) (in twips)
		/// </summary>
		public RECT rcPage;
		/// <summary>
		/// Range of text to draw (see earlier declaration of structure CharacterRange)
		/// </summary>
		public CHARRANGE chrg;
	}
}
