/*
 * Declares the COM interfaces, structs and flag enums that the Windows shell uses for taskbar jump
 * lists and thumbnail toolbars. A jump list is built through ICustomDestinationList. BeginList
 * opens the list and reports the slot limit. AppendCategory and AddUserTasks take IObjectArray
 * sets, which are filled through IObjectCollection. CommitList or AbortList then closes the list.
 * The enum values mirror native constants, so their numbers must not change.
 */
using System;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Passed to AppendKnownCategory to add a shell-tracked list; it is marshalled as a 32-bit
    /// integer.
    /// </summary>
    internal enum KNOWNDESTCATEGORY : Int32
    {
        KDC_FREQUENT = 1,
        KDC_RECENT = 2
    }


    /// <summary>
    /// The values are separate bits meant to be OR-ed; for example, 0x1 | 0x4 = 0x5 asks for both
    /// an app thumbnail and an app peek at all times.
    /// </summary>
    internal enum STPFLAG : int
    {
        STPF_NONE = 0x0,              // none specified: Apps own all buttons on the toolbar
        STPF_USEAPPTHUMBNAILALWAYS = 0x1,   // Use the punk as a thumbnail source. Always update the thumbnail when invalidated
        STPF_USEAPPTHUMBNAILWHENACTIVE = 0x2,   // Only update the thumbnail when app is active and invalidated
        STPF_USEAPPPEEKALWAYS = 0x4,   // Use the punk as a live preview source. Always update the preview when invalidated
        STPF_USEAPPPEEKWHENACTIVE = 0x8   // Only update the live preview when the app is active and invalidated.
    }

    /// <summary>
    /// The numbers equal those of TaskbarProgressBarState, so a value can be cast from one enum to
    /// the other.
    /// </summary>
    internal enum TBPFLAG
    {
        TBPF_NOPROGRESS = 0,
        TBPF_INDETERMINATE = 0x1,
        TBPF_NORMAL = 0x2,
        TBPF_ERROR = 0x4,
        TBPF_PAUSED = 0x8
    }

    internal enum TBATFLAG
    {
        TBATF_USEMDITHUMBNAIL = 0x1,
        TBATF_USEMDILIVEPREVIEW = 0x2
    }

    /// <summary>
    /// Tells the shell which THUMBBUTTON fields to read; for example, THB_ICON | THB_TOOLTIP = 0x6
    /// means only hIcon and szTip are used.
    /// </summary>
    internal enum THBMASK
    {
        THB_BITMAP = 0x1,
        THB_ICON = 0x2,
        THB_TOOLTIP = 0x4,
        THB_FLAGS = 0x8
    }

    /// <summary>
    /// Sequential layout keeps the fields in native order; CharSet.Auto decides how szTip is
    /// marshalled.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal struct THUMBBUTTON
    {
        //Necessary for WndProc to recognise a button click
        internal const int THBN_CLICKED = 0x1800;

        /// <summary>
        /// Marshalled as an unsigned 32-bit value to match the native DWORD.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        internal THBMASK dwMask;

        /// <summary>
        /// Identifier reported back on a click; it tells the buttons of one toolbar apart.
        /// </summary>
        internal uint iId;
        /// <summary>
        /// Image list index, read only when dwMask includes THB_BITMAP.
        /// </summary>
        internal uint iBitmap;
        /// <summary>
        /// Icon handle, read only when dwMask includes THB_ICON.
        /// </summary>
        internal IntPtr hIcon;


        /// <summary>
        /// Inline buffer of 260 characters; longer text is cut off when marshalled.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
        internal string szTip;

        /// <summary>
        /// Read only when dwMask includes THB_FLAGS.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        internal THBFLAGS dwFlags;
    }

    /// <summary>
    /// THBF_ENABLED is 0, so HasFlag(THBF_ENABLED) is always true; an enabled button is one with no
    /// other bits set.
    /// </summary>
    [Flags]
    internal enum THBFLAGS
    {
        THBF_ENABLED = 0x0,
        THBF_DISABLED = 0x1,
        THBF_DISMISSONCLICK = 0x2,
        THBF_NOBACKGROUND = 0x4,
        THBF_HIDDEN = 0x8,
        THBF_NONINTERACTIVE = 0x10
    }

    /// <summary>
    /// The native interface extends IObjectArray. GetCount and GetAt are declared first so the
    /// vtable slots line up, and reordering members would call the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("5632B1A4-E38A-400A-928A-D4CD63230295")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IObjectCollection
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void GetCount(out UInt32 cObjects);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void GetAt(UInt32 iIndex, ref Guid riid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Object ppvObject);

        /// <summary>
        /// Appends one COM object; the filled collection is then passed where an IObjectArray is
        /// expected.
        /// </summary>
        void AddObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Object pvObject);
        void AddFromArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IObjectArray poaSource);
        /// <summary>
        /// Index is zero-based.
        /// </summary>
        void RemoveObject(UInt32 uiIndex);
        void Clear();
    }

    /// <summary>
    /// Read-only indexed list; GetAt returns the element as the interface named by riid.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("92CA9DCD-5622-4BBA-A805-5E9F541BD8C9")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IObjectArray
    {
        void GetCount(out UInt32 cObjects);

        void GetAt(UInt32 iIndex, ref Guid riid,
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Object ppvObject);
    }

    /// <summary>
    /// Member order mirrors the native vtable and must not change.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("6332DEBF-87B5-4670-90C0-5E57B408A49E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ICustomDestinationList
    {
        void SetAppID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszAppID);

        /// <summary>
        /// PreserveSig returns the HRESULT instead of throwing, so callers must check it; cMaxSlots
        /// reports how many items the shell will show.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        HRESULT BeginList(out UInt32 cMaxSlots, ref Guid riid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Object ppvObject);

        /// <summary>
        /// Also returns its HRESULT, so a failure here does not raise an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        HRESULT AppendCategory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszCategory, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IObjectArray poa);

        void AppendKnownCategory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] KNOWNDESTCATEGORY category);

        /// <summary>
        /// Returns its HRESULT; poa holds the task items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        HRESULT AddUserTasks([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IObjectArray poa);

        /// <summary>
        /// Without PreserveSig, a failing HRESULT comes back as a COMException.
        /// </summary>
        void CommitList();

        /// <summary>
        /// Returns the items the user removed from the list, as the interface named by riid.
        /// </summary>
        void GetRemovedDestinations(ref Guid riid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Object ppvObject);

        void DeleteList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszAppID);

        /// <summary>
        /// Drops a list opened with BeginList without applying it.
        /// </summary>
        void AbortList();
    }
}
