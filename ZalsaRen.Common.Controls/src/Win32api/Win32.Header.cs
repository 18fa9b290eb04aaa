/*
 * Collects the header-control constants, the HDITEM and notification records and the user32 calls
 * used to drive a SysHeader32 window through messages. An item is read or written by filling an
 * HDITEM, whose mask names the fields that count, and sending it by reference with one of the HDM_
 * codes. Notifications come back as WM_NOTIFY reflected to the control as OCM_NOTIFY, whose lParam
 * points to an NMHEADER. The window style is changed by reading GWL_STYLE, OR-ing in HDS_ bits and
 * writing the result back.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// The comctl32 header-control (SysHeader32) records, styles, messages and notifications
    /// that HeaderControl sends and receives (values as in commctrl.h).
    /// </summary>
    internal static class Win32
    {
        public const string WC_HEADER = "SysHeader32";
        public const int GWL_STYLE = -16;

        public const int HDS_HORZ = 0x0000;
        public const int HDS_BUTTONS = 0x0002;
        public const int HDS_HOTTRACK = 0x0004;
        public const int HDS_DRAGDROP = 0x0040;
        public const int HDS_FULLDRAG = 0x0080;

        public const int HDI_WIDTH = 0x0001;
        public const int HDI_TEXT = 0x0002;
        public const int HDI_FORMAT = 0x0004;
        public const int HDI_IMAGE = 0x0020;
        public const int HDI_ORDER = 0x0080;

        public const int HDF_LEFT = 0x0000;
        public const int HDF_RIGHT = 0x0001;
        public const int HDF_CENTER = 0x0002;
        public const int HDF_IMAGE = 0x0800;
        public const int HDF_STRING = 0x4000;
        public const int HDF_SORTUP = 0x0400;
        public const int HDF_SORTDOWN = 0x0200;

        private const int HDM_FIRST = 0x1200;
        public const int HDM_GETITEMCOUNT = HDM_FIRST + 0;
        /// <summary>
        /// Offsets 10, 11 and 12 are the Unicode (W) forms of insert, get and set item, which agree
        /// with CharSet.Auto marshalling pszText as UTF-16 on Windows NT.
        /// </summary>
        public const int HDM_INSERTITEM = HDM_FIRST + 10;
        public const int HDM_DELETEITEM = HDM_FIRST + 2;
        public const int HDM_GETITEM = HDM_FIRST + 11;
        public const int HDM_SETITEM = HDM_FIRST + 12;
        public const int HDM_SETIMAGELIST = HDM_FIRST + 8;

        private const int HDN_FIRST = -300;
        /// <summary>
        /// Notification codes count downward from -300, and -320 to -329 are the Unicode codes, so
        /// HDN_ITEMCHANGING is -320 and HDN_GETDISPINFO is -329.
        /// </summary>
        public const int HDN_ITEMCHANGING = HDN_FIRST - 20;
        public const int HDN_ITEMCHANGED = HDN_FIRST - 21;
        public const int HDN_ITEMCLICK = HDN_FIRST - 22;
        public const int HDN_ITEMDBLCLICK = HDN_FIRST - 23;
        public const int HDN_DIVIDERDBLCLICK = HDN_FIRST - 25;
        public const int HDN_BEGINTRACK = HDN_FIRST - 26;
        public const int HDN_ENDTRACK = HDN_FIRST - 27;
        public const int HDN_GETDISPINFO = HDN_FIRST - 29;
        public const int HDN_BEGINDRAG = HDN_FIRST - 10;
        public const int HDN_ENDDRAG = HDN_FIRST - 11;

        /// <summary>WM_NOTIFY reflected back to the control by its parent.</summary>
        public const int OCM_NOTIFY = 0x2000 + 0x004E;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct HDITEM
        {
            /// <summary>
            /// Bit set of HDI_ values; the control reads or fills only the fields it names, so
            /// HDI_TEXT | HDI_FORMAT (0x0006) covers pszText and fmt and nothing else.
            /// </summary>
            public int mask;
            public int cxy;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NMHDR
        {
            public IntPtr hwndFrom;
            /// <summary>
            /// IntPtr because the native field is pointer-sized, which keeps code at the right
            /// offset in both 32-bit and 64-bit processes.
            /// </summary>
            public IntPtr idFrom;
            public int code;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NMHEADER
        {
            public NMHDR hdr;
            public int iItem;
            public int iButton;
            public IntPtr pitem;
        }

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref HDITEM lParam);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int index);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int index, int value);
    }
}
