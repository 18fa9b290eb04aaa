using System;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.WinUI.Interop
{
	internal static class USER32
	{
		private const int GWL_STYLE = -16;

		[DllImport("user32.dll")]
		public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, WindowPosFlags flags);

		[DllImport("user32.dll")]
		private static extern int GetWindowLong(IntPtr hWnd, int index);

		public static WindowStyle GetWindowStyle(IntPtr hWnd)
		{
			// The int result is reinterpreted bit for bit, so WS_VISIBLE (0x10000000) can be
			// tested with &.
			return (WindowStyle)GetWindowLong(hWnd, GWL_STYLE);
		}
	}

	[Flags]
	internal enum WindowStyle : uint
	{
		WS_VISIBLE = 0x10000000
	}

	[Flags]
	internal enum WindowPosFlags : uint
	{
		/// <summary>
		/// Flags combine: NOSIZE | NOMOVE | NOZORDER (0x0007) leaves position, size and z-order
		/// alone.
		/// </summary>
		SWP_NOSIZE = 0x0001,
		SWP_NOMOVE = 0x0002,
		SWP_NOZORDER = 0x0004,
		SWP_NOACTIVATE = 0x0010
	}
}
