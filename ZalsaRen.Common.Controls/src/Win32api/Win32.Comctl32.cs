using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Controls.Win32api
{
    /// <summary>
    /// idFrom is pointer-sized, so the struct is 12 bytes on 32-bit and 24 on 64-bit (8+8+4
    /// padded).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NMHDR
    {
        public IntPtr hwndFrom;
        public IntPtr idFrom;
        public int code;
    }

    //    typedef struct tagNMTVCUSTOMDRAW
    //    {
    //        NMCUSTOMDRAW nmcd;
    //        COLORREF clrText;
    //        COLORREF clrTextBk;
    //        int iLevel;
    //    } NMTVCUSTOMDRAW, *LPNMTVCUSTOMDRAW;
    [StructLayout(LayoutKind.Sequential)]
    public struct NMTVCUSTOMDRAW
    {
        /// <summary>
        /// NMCUSTOMDRAW comes first, so a pointer to this struct also reads as NMCUSTOMDRAW and as
        /// NMHDR.
        /// </summary>
        public NMCUSTOMDRAW nmcd;
        public uint clrText;
        public uint clrTextBk;
        public int iLevel;
    }

    //    typedef struct tagNMCUSTOMDRAW
    //    {
    //        NMHDR hdr;
    //        DWORD dwDrawStage;
    //        HDC hdc;
    //        RECT rc;
    //        DWORD dwItemSpec;
    //        UINT uItemState;
    //        LPARAM lItemlParam;
    //    } NMCUSTOMDRAW, *LPNMCUSTOMDRAW;
    [StructLayout(LayoutKind.Sequential)]
    public struct NMCUSTOMDRAW
    {
        /// <summary>
        /// The header comes first, so an lParam pointing here can be read as NMHDR to check the
        /// code before the full struct.
        /// </summary>
        public NMHDR nmcd;
        public int dwDrawStage;
        public IntPtr hdc;
        public RECT rc;
        public IntPtr dwItemSpec;
        public int uItemState;
        public IntPtr lItemlParam;
    }

    //typedef struct tagNMLISTVIEW 
    //{   
    //   NMHDR hdr;   
    //   int iItem;   
    //   int iSubItem;   
    //   UINT uNewState;   
    //   UINT uOldState;   
    //   UINT uChanged;   
    //   POINT ptAction;   
    //   LPARAM lParam; 
    //} NMLISTVIEW, *LPNMLISTVIEW;
    struct NMLISTVIEW
    {
        /// <summary>
        /// The header comes first, so NMHDR can be read from the same pointer.
        /// </summary>
        public NMHDR hdr;
        public int iItem;
        public int iSubItem;
        public int uNewState;
        public int uOldState;
        public int uChanged;
        public int ptActionX;
        public int ptActionY;
        public IntPtr lParam;
    }
}
