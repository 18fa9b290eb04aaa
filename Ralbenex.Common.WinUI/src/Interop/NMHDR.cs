using System;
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
		/// Pointer-sized, as the native HWND and UINT_PTR fields are, so code sits at the native
		/// offset in both 32-bit and 64-bit processes.
		/// </summary>
		public IntPtr hwndFrom;
		public IntPtr idfrom;
		public int code;		
	}
}
