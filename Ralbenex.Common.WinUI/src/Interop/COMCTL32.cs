/*
 * Declares the comctl32 entry point that asks for mouse-tracking notifications for a window.
 */
using System.Runtime.InteropServices;


namespace Ralbenex.Common.WinUI.Interop
{
	internal static class COMCTL32
	{
		[DllImport("comctl32.dll", ExactSpelling = true)]
		public static extern bool _TrackMouseEvent(TRACKMOUSEEVENT tme);
	}
}
