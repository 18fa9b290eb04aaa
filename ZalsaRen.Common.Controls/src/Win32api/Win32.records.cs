/*
 * Declares the sequential records, flag enums and constant tables used in calls to user32, gdi32,
 * uxtheme and comctl32, with layouts that follow the native headers. RECT converts both ways with
 * System.Drawing.Rectangle, so managed code can work in Rectangle terms while native calls see
 * left, top, right and bottom. Records that native code fills in place are declared as classes, so
 * they are passed by reference without ref. Where the first field is a size, it has to be set
 * before the call; TRACKMOUSEEVENT sets its own. Several constant classes repeat the same message
 * values, so a caller can use whichever table it already imports.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Controls.Win32api
{
    // Native records the controls pass to user32, gdi32 and comctl32 (layouts as in the Windows headers).

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        /// <summary>
        /// Stores edges, not a size: RECT(new Rectangle(10, 20, 30, 40)) holds left 10, top 20,
        /// right 40 and bottom 60.
        /// </summary>
        public int left;
        public int top;
        public int right;
        public int bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public RECT(Rectangle r) : this(r.Left, r.Top, r.Right, r.Bottom)
        {
        }

        /// <summary>
        /// Derived from the edges, so Width is 30 for the example above; it is negative when right
        /// lies left of left.
        /// </summary>
        public int Width { get { return right - left; } }
        public int Height { get { return bottom - top; } }

        public Rectangle ToRectangle()
        {
            // FromLTRB turns the edges back into a position and a size, so a round trip through
            // RECT gives back the same Rectangle.
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        public static RECT FromRectangle(Rectangle r)
        {
            return new RECT(r);
        }

        /// <summary>
        /// Both conversions are implicit, so a RECT can go where a Rectangle is expected, and the
        /// other way round, without a cast.
        /// </summary>
        public static implicit operator Rectangle(RECT r)
        {
            return r.ToRectangle();
        }

        public static implicit operator RECT(Rectangle r)
        {
            return new RECT(r);
        }

        public override string ToString()
        {
            return ToRectangle().ToString();
        }
    }

    /// <summary>A class, so that GetTextExtentPoint32 fills the instance it is given.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class SIZE
    {
        /// <summary>
        /// cx is the width and cy the height; ToSize copies them into a System.Drawing.Size.
        /// </summary>
        public int cx;
        public int cy;

        public System.Drawing.Size ToSize()
        {
            return new System.Drawing.Size(cx, cy);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SCROLLINFO
    {
        /// <summary>
        /// Must hold the record size, Marshal.SizeOf(typeof(SCROLLINFO)), before GetScrollInfo or
        /// SetScrollInfo is called, or the call fails.
        /// </summary>
        public int cbSize;
        public int fMask;
        public int nMin;
        public int nMax;
        public int nPage;
        public int nPos;
        public int nTrackPos;

        /// <summary>
        /// 0x17 is SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS (1 + 2 + 4 + 0x10), the same value
        /// as ScrollInfoMask.SIF_ALL; it leaves out SIF_DISABLENOSCROLL (8).
        /// </summary>
        public const int SIF_ALL = 0x17;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PAINTSTRUCT
    {
        public IntPtr hdc;
        public int fErase;
        /// <summary>
        /// The paint rectangle is written as four ints instead of a nested RECT; the layout is the
        /// same, and these four fields give the area to repaint.
        /// </summary>
        public int rcPaint_left;
        public int rcPaint_top;
        public int rcPaint_right;
        public int rcPaint_bottom;
        public int fRestore;
        public int fIncUpdate;
        /// <summary>
        /// ByValArray with SizeConst 32 puts the 32 reserved bytes inline, so the managed record
        /// has the native size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] rgbReserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BITMAPINFOHEADER
    {
        /// <summary>
        /// Must be set to the record size (40 bytes); a negative biHeight describes a top-down
        /// bitmap.
        /// </summary>
        public int biSize;
        public int biWidth;
        public int biHeight;
        /// <summary>
        /// The short fields match the native 16-bit WORD members, which keeps the fields after them
        /// at their native offsets.
        /// </summary>
        public short biPlanes;
        public short biBitCount;
        public int biCompression;
        public int biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public int biClrUsed;
        public int biClrImportant;
    }

    [Flags]
    public enum WindowPosFlags : uint
    {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004,
        SWP_NOREDRAW = 0x0008,
        SWP_NOACTIVATE = 0x0010,
        SWP_FRAMECHANGED = 0x0020,
        SWP_SHOWWINDOW = 0x0040,
        SWP_HIDEWINDOW = 0x0080,
        SWP_NOCOPYBITS = 0x0100,
        SWP_NOOWNERZORDER = 0x0200,
        SWP_NOSENDCHANGING = 0x0400,
        SWP_DEFERERASE = 0x2000,
        SWP_ASYNCWINDOWPOS = 0x4000
    }
}

namespace ZalsaRen.Common.Controls.Win32api
{
    [Flags]
    public enum ScrollInfoMask
    {
        SIF_RANGE = 0x1,
        SIF_PAGE = 0x2,
        SIF_POS = 0x4,
        /// <summary>
        /// Not part of SIF_ALL: with this bit, SetScrollInfo disables a bar that is not needed
        /// instead of hiding it.
        /// </summary>
        SIF_DISABLENOSCROLL = 0x8,
        SIF_TRACKPOS = 0x10,
        SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS
    }

    [Flags]
    public enum WindowStyle : uint
    {
        WS_OVERLAPPED = 0x00000000,
        /// <summary>
        /// 0x80000000 fits only because the enum is uint; WS_CAPTION below combines the border and
        /// dialog-frame bits into 0x00C00000.
        /// </summary>
        WS_POPUP = 0x80000000,
        WS_CHILD = 0x40000000,
        WS_MINIMIZE = 0x20000000,
        WS_VISIBLE = 0x10000000,
        WS_DISABLED = 0x08000000,
        WS_CLIPSIBLINGS = 0x04000000,
        WS_CLIPCHILDREN = 0x02000000,
        WS_MAXIMIZE = 0x01000000,
        WS_BORDER = 0x00800000,
        WS_DLGFRAME = 0x00400000,
        WS_CAPTION = WS_BORDER | WS_DLGFRAME,
        WS_VSCROLL = 0x00200000,
        WS_HSCROLL = 0x00100000,
        WS_SYSMENU = 0x00080000,
        WS_THICKFRAME = 0x00040000,
        WS_MINIMIZEBOX = 0x00020000,
        WS_MAXIMIZEBOX = 0x00010000,
        /// <summary>
        /// A list-view style kept in the same enum, so it combines with the WS_ bits in one style
        /// value.
        /// </summary>
        LVS_OWNERDRAWFIXED = 0x0400
    }

    [Flags]
    public enum WindowStyleEx : uint
    {
        WS_EX_DLGMODALFRAME = 0x00000001,
        WS_EX_TOPMOST = 0x00000008,
        WS_EX_TRANSPARENT = 0x00000020,
        WS_EX_TOOLWINDOW = 0x00000080,
        WS_EX_WINDOWEDGE = 0x00000100,
        WS_EX_CLIENTEDGE = 0x00000200,
        WS_EX_STATICEDGE = 0x00020000,
        WS_EX_LAYERED = 0x00080000,
        WS_EX_COMPOSITED = 0x02000000,
        WS_EX_NOACTIVATE = 0x08000000
    }

    public enum WMMessages
    {
        WM_PAINT = 0x000F,
        WM_ERASEBKGND = 0x0014,
        WM_NCPAINT = 0x0085,
        WM_PRINTCLIENT = 0x0318
    }

    /// <summary>Window messages of the scroll-bar host.</summary>
    public static class WindowsMessages
    {
        public const int WM_WINDOWPOSCHANGING = 0x0046;
        public const int WM_WINDOWPOSCHANGED = 0x0047;
        public const int WM_NOTIFY = 0x004E;
        public const int WM_STYLECHANGED = 0x007D;
        public const int WM_NCPAINT = 0x0085;
        public const int WM_NCMOUSEMOVE = 0x00A0;
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_NCLBUTTONUP = 0x00A2;
        public const int WM_PAINT = 0x000F;
        public const int WM_HSCROLL = 0x0114;
        public const int WM_VSCROLL = 0x0115;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_NCMOUSELEAVE = 0x02A2;
    }

    public static class WindowsConstants
    {
        /// <summary>
        /// Indexes for GetWindowLong and SetWindowLong: -16 selects the style word and -20 the
        /// extended style word.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int GWL_EXSTYLE = -20;
    }

    /// <summary>Window messages, system commands and hit-test codes (values of winuser.h).</summary>
    public static class Constants
    {
        public const int WM_DESTROY = 0x0002;
        public const int WM_ACTIVATE = 0x0006;
        public const int WM_SETTEXT = 0x000C;
        public const int WM_PAINT = 0x000F;
        public const int WM_MOUSEACTIVATE = 0x0021;
        public const int WM_WINDOWPOSCHANGED = 0x0047;
        public const int WM_NCHITTEST = 0x0084;
        public const int WM_NCPAINT = 0x0085;
        public const int WM_NCACTIVATE = 0x0086;
        public const int WM_NCMOUSEMOVE = 0x00A0;
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_NCLBUTTONUP = 0x00A2;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_CTLCOLOREDIT = 0x0133;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_NCMOUSELEAVE = 0x02A2;
        /// <summary>
        /// These codes arrive in the wParam of WM_SYSCOMMAND, and Windows uses its low four bits
        /// internally, so a caller compares (wParam &amp; 0xFFF0) with them.
        /// </summary>
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_MAXIMIZE = 0xF030;
        public const int SC_CLOSE = 0xF060;
        public const int SC_RESTORE = 0xF120;
        /// <summary>
        /// Hit-test results for WM_NCHITTEST over the minimize, maximize and close caption buttons.
        /// </summary>
        public const int HTMINBUTTON = 8;
        public const int HTMAXBUTTON = 9;
        public const int HTCLOSE = 20;
        public const int GWL_STYLE = -16;
        /// <summary>
        /// Background mode for SetBkMode, so text is drawn without filling the cell behind it.
        /// </summary>
        public const int TRANSPARENT = 1;
    }

    public static class NativeConstants
    {
        public const int TRANSPARENT = 1;
        public const int WM_PAINT = 0x000F;
        public const int WM_NCPAINT = 0x0085;
        public const int WM_CTLCOLOREDIT = 0x0133;
    }

    public static class WinMsg
    {
        public const int WM_PAINT = 0x000F;
        public const int WM_ERASEBKGND = 0x0014;
    }

    public static class Win32const
    {
        /// <summary>
        /// Arguments of SetWindowThemeAttribute; the WTNCA_ bits go into both the flags and the
        /// mask of the non-client options.
        /// </summary>
        public const int WTA_NONCLIENT = 1;
        public const uint WTNCA_NODRAWCAPTION = 0x1;
        public const uint WTNCA_NODRAWICON = 0x2;
        public const uint WTNCA_NOSYSMENU = 0x4;
    }

    public enum HDMessages
    {
        HDM_FIRST = 0x1200,
        /// <summary>
        /// 0x1206; it is sent with an HDHITTESTINFO whose point is in header client coordinates and
        /// returns the item index, or -1 when the point is on no item.
        /// </summary>
        HDM_HITTEST = HDM_FIRST + 6
    }

    [Flags]
    public enum HDHHitTestInfoValues
    {
        HHT_NOWHERE = 0x1,
        HHT_ONHEADER = 0x2,
        HHT_ONDIVIDER = 0x4,
        HHT_ONDIVOPEN = 0x8
    }

    [Flags]
    public enum RedrawWindowFlags : uint
    {
        /// <summary>
        /// The RDW_ names are aliases of the short names, and FrameChanged is an alias of Frame, so
        /// each pair shares one bit.
        /// </summary>
        Invalidate = 0x1,
        InternalPaint = 0x2,
        Erase = 0x4,
        Validate = 0x8,
        NoInternalPaint = 0x10,
        NoErase = 0x20,
        NoChildren = 0x40,
        AllChildren = 0x80,
        UpdateNow = 0x100,
        EraseNow = 0x200,
        Frame = 0x400,
        FrameChanged = Frame,
        NoFrame = 0x800,
        RDW_INVALIDATE = Invalidate,
        RDW_INTERNALPAINT = InternalPaint,
        RDW_ERASE = Erase,
        RDW_ALLCHILDREN = AllChildren,
        RDW_UPDATENOW = UpdateNow,
        RDW_FRAME = Frame
    }

    public enum TernaryRasterOperations : uint
    {
        SRCCOPY = 0x00CC0020,
        SRCPAINT = 0x00EE0086,
        SRCAND = 0x008800C6,
        SRCINVERT = 0x00660046,
        BLACKNESS = 0x00000042,
        WHITENESS = 0x00FF0062
    }

    /// <summary>Header hit test; a class so that the call fills it in place.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class HDHITTESTINFO
    {
        /// <summary>
        /// pt_x and pt_y stand in for the native POINT member, and the call writes flags (HHT_
        /// bits) and iItem back into this same instance.
        /// </summary>
        public int pt_x;
        public int pt_y;
        public int flags;
        public int iItem;
    }

    /// <summary>List-view hit test (with the group field of Vista); filled in place.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class LVHITTESTINFO
    {
        public int pt_x;
        public int pt_y;
        public int flags;
        public int iItem;
        public int iSubItem;
        /// <summary>
        /// Declared as a class, so the control writes flags, iItem, iSubItem and iGroup back into
        /// the instance that was passed.
        /// </summary>
        public int iGroup;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class LVGROUP
    {
        /// <summary>
        /// Set cbSize and mask before sending; each pointer field refers to a native text buffer
        /// whose length goes in the matching cch field.
        /// </summary>
        public uint cbSize;
        public uint mask;
        public IntPtr pszHeader;
        public int cchHeader;
        public IntPtr pszFooter;
        public int cchFooter;
        public int iGroupId;
        public uint stateMask;
        public uint state;
        public uint uAlign;
        public IntPtr pszSubtitle;
        public uint cchSubtitle;
        public IntPtr pszTask;
        public uint cchTask;
        public IntPtr pszDescriptionTop;
        public uint cchDescriptionTop;
        public IntPtr pszDescriptionBottom;
        public uint cchDescriptionBottom;
        public int iTitleImage;
        public int iExtendedImage;
        public int iFirstItem;
        public uint cItems;
        public IntPtr pszSubsetTitle;
        public uint cchSubsetTitle;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NMLVCUSTOMDRAW
    {
        /// <summary>
        /// Starts with the generic custom-draw record, so a pointer to a list-view notification can
        /// be read as either type; clrText and clrTextBk are COLORREF values (0x00BBGGRR).
        /// </summary>
        public NMCUSTOMDRAW nmcd;
        public int clrText;
        public int clrTextBk;
        public int iSubItem;
        public int dwItemType;
        public int clrFace;
        public int iIconEffect;
        public int iIconPhase;
        public int iPartId;
        public int iStateId;
        public RECT rcText;
        public uint uAlign;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DRAWITEMSTRUCT
    {
        public int CtlType;
        public int CtlID;
        public int itemID;
        public int itemAction;
        public int itemState;
        public IntPtr hwndItem;
        public IntPtr hDC;
        public RECT rcItem;
        /// <summary>
        /// Pointer-sized like the native ULONG_PTR, and rcItem is the inline RECT above, so the
        /// layout matches in both 32-bit and 64-bit processes.
        /// </summary>
        public IntPtr itemData;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class TRACKMOUSEEVENT
    {
        /// <summary>
        /// Set when the object is built, so callers don't have to fill the size field that
        /// TrackMouseEvent checks.
        /// </summary>
        public int cbSize = Marshal.SizeOf(typeof(TRACKMOUSEEVENT));
        public int dwFlags;
        public IntPtr hwndTrack;
        public int dwHoverTime;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DTTOPTS
    {
        /// <summary>
        /// dwSize must hold the record size, and dwFlags tells the theme text call which of the
        /// later fields to use.
        /// </summary>
        public uint dwSize;
        public uint dwFlags;
        public int crText;
        public int crBorder;
        public int crShadow;
        public int iTextShadowType;
        /// <summary>
        /// System.Drawing.Point holds two ints, so it is laid out like the native POINT.
        /// </summary>
        public System.Drawing.Point ptShadowOffset;
        public int iBorderSize;
        public int iFontPropId;
        public int iColorPropId;
        public int iStateId;
        /// <summary>
        /// A bool field in a struct marshals by default as a 4-byte Win32 BOOL, which matches the
        /// native member.
        /// </summary>
        public bool fApplyOverlay;
        public int iGlowSize;
        public IntPtr pfnDrawTextCallback;
        public IntPtr lParam;
    }
}
