using System.Runtime.InteropServices;


namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// Summary description for REQSIZE.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct REQSIZE
	{
		/// <summary>
		/// The header must come first so the same message pointer can be read as NMHDR.
		/// </summary>
		public NMHDR nmhdr;
		public RECT rect;
	}
}
