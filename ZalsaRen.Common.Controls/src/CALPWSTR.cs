using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// An array of utf16 encoded strings.
	/// BSTR's plus allocated Windows OLE memory
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct CALPWSTR 
	{
		#region Vars/Enums

		/// <summary>
		/// Number of strings contained in this CALPWSTR list
		/// </summary>
		internal uint cElems;

		/// <summary>
		/// Unmanaged pointer to arrays of BSTRs
		/// </summary>
		internal IntPtr pElems;
        #endregion
    }
}
