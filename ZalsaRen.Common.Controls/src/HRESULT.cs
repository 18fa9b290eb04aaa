using Microsoft.Win32;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Many standard COM HRESULTs which are not part of the COM enumerations.
	/// </summary>
	internal enum HRESULT : uint 
	{
        // ReSharper disable InconsistentNaming

        S_FALSE = 0x00000001,
		S_OK = 0x00000000,
		E_INVALIDARG = 0x80070057,
		E_OUTOFMEMORY = 0x8007000E,
		E_NOINTERFACE = 0x80004002,
		E_FAIL = 0x80004005,
		E_ELEMENTNOTFOUND = 0x80070490,
		TYPE_E_ELEMENTNOTFOUND = 0x8002802B,
		NO_OBJECT = 0x800401E5,
		/// <summary>
		/// Raw Win32 code; the next member is the same code as an HRESULT: 0x80070000 | 0x4C7 =
		/// 0x800704C7.
		/// </summary>
		ERROR_CANCELLED = 0x000004C7,
		E_ERROR_CANCELLED = 0x800704C7,
		RESOURCE_IN_USE = 0x800700AA

        // ReSharper restore InconsistentNaming
    }
}
