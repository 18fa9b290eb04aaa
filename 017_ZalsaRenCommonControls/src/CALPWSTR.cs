using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// An array of utf16 encoded strings.
	/// BSTR's plus allocated Windows OLE memory
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct CALPWSTR 
	{
		#region Vars/Enums

		/// <summary>
		/// Number of strings contained in this CALPWSTR list
		/// </summary>
		[FieldOffset(0)] internal uint cElems;

		/// <summary>
		/// Unmanaged pointer to arrays of BSTRs
		/// </summary>
		[FieldOffset(4)] internal IntPtr pElems;
        #endregion
    }
}
