using System;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.WinUI.Interop
{
	[StructLayout(LayoutKind.Sequential)]
	internal class TRACKMOUSEEVENT
	{
		/// <summary>
		/// Set from the marshalled layout, so every instance carries the size the API expects.
		/// </summary>
		public int cbSize = Marshal.SizeOf(typeof(TRACKMOUSEEVENT));
		public int dwFlags;
		public IntPtr hwndTrack;
		public int dwHoverTime;
	}
}
