using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.Tools.Mapi
{
	/// <summary>
	/// Window calls used around the mail client.
	/// </summary>
	public static class win32api
	{
		private const int SW_RESTORE = 9;

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		private static extern bool IsIconic(IntPtr hWnd);

		/// <summary>
		/// Brings the main window of the process to the front, restoring it when minimised.
		/// </summary>
		public static void ShowPID(int processId)
		{
			try
			{
				IntPtr handle = Process.GetProcessById(processId).MainWindowHandle;
				if (handle == IntPtr.Zero)
					return;
				if (IsIconic(handle))
					ShowWindow(handle, SW_RESTORE);
				SetForegroundWindow(handle);
			}
			catch
			{
			}
		}
	}
}
