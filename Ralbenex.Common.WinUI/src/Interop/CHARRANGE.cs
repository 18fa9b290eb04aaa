using System;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.WinUI.Interop
{
	/// <summary>
	/// Range of characters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CHARRANGE 
	{
		/// <summary>
		/// First character of range (0 for start of doc)
		/// </summary>
		public int cpMin;
		/// <summary>
		/// Last character of range (-1 for end of doc) 
		/// </summary>
		public int cpMax;
	}
}
