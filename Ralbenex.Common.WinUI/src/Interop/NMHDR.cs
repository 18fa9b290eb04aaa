using System.Runtime.InteropServices;

namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// Summary description for NMHDR.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NMHDR 
	{
		/// <summary>
		/// Declared as int, so a window handle in this field is cut to 32 bits in a 64-bit process.
		/// </summary>
		public int hwndFrom;
		public int idfrom;
		public int code;		
	}
}
