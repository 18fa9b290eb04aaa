using System.Runtime.InteropServices;

namespace Ralbenex.Common.WinUI.Interop
{
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		/// <summary>
		/// Right and Bottom are edges, not sizes: Left 10 and Right 110 give a Width of 100.
		/// </summary>
		public int Width { get { return Right - Left; } }
		public int Height { get { return Bottom - Top; } }
	}
}
