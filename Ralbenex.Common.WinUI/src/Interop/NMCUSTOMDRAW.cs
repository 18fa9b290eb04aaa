/*
 * Mirrors the native custom-draw notification block; its fields keep the native order because
 * sequential layout maps them by position.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// Summary description for NMCUSTOMDRAW.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct NMCUSTOMDRAW 
	{
		public NMHDR nmcd;
		/// <summary>
		/// Drawing stage that the notification reports.
		/// </summary>
		public int dwDrawStage;
		public IntPtr hdc;
		public RECT rc;
		public IntPtr dwItemSpec;
		public int uItemState;
		public IntPtr lItemlParam;
	}
}
