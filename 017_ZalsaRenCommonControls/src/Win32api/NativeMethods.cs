using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls.Win32api
{
    /// <summary>
    /// The user32, gdi32, uxtheme and dwmapi calls of the controls. Where these DLLs are absent
    /// (Mono on Linux) a call throws DllNotFoundException or EntryPointNotFoundException; the
    /// helpers that read window styles fall back to the managed control state.
    /// </summary>
    public static class NativeMethods
    {
        public const int SB_LINELEFT = 0;
        public const int SB_LINERIGHT = 1;
        public const int SB_PAGELEFT = 2;
        public const int SB_PAGERIGHT = 3;
        public const int WM_NCPAINT = 0x0085;
        public const int WM_HSCROLL = 0x0114;
        public const int WM_VSCROLL = 0x0115;
        private const int WM_SETREDRAW = 0x000B;
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;

        public enum CombineRgnMode
        {
            RGN_AND = 1,
            RGN_OR = 2,
            RGN_XOR = 3,
            RGN_DIFF = 4,
            RGN_COPY = 5
        }

        public enum BP_ANIMATIONSTYLE
        {
            COMPATIBLEBITMAP = 0,
            DIB = 1,
            TOPDOWNDIB = 2,
            TOPDOWNMONODIB = 3,
            TRANSPARENT = DIB
        }

        #region user32

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [In, Out] LVHITTESTINFO lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [In, Out] LVGROUP lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref RECT lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int HitTest(IntPtr hWnd, int msg, int wParam, [In, Out] HDHITTESTINFO lParam);

        public static void SetRedraw(IntPtr hWnd, bool redraw)
        {
            SendMessage(hWnd, WM_SETREDRAW, redraw ? 1 : 0, 0);
        }

        [DllImport("user32.dll")]
        public static extern int GetScrollPos(IntPtr hWnd, ScrollBarSource bar);

        [DllImport("user32.dll")]
        public static extern int SetScrollPos(IntPtr hWnd, ScrollBarSource bar, int pos, bool redraw);

        [DllImport("user32.dll")]
        public static extern bool GetScrollInfo(IntPtr hWnd, ScrollBarSource bar, ref SCROLLINFO si);

        [DllImport("user32.dll")]
        public static extern int SetScrollInfo(IntPtr hWnd, ScrollBarSource bar, ref SCROLLINFO si, bool redraw);

        [DllImport("user32.dll")]
        public static extern bool ScrollWindow(IntPtr hWnd, int dx, int dy, ref RECT scroll, ref RECT clip);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll")]
        public static extern bool ClientToScreen(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll")]
        public static extern bool ScreenToClient(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll")]
        private static extern bool ScreenToClient(IntPtr hWnd, ref POINT pt);

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int x;
            public int y;
        }

        /// <summary>A screen point in the client coordinates of the window.</summary>
        public static Point ScreenToClient(IWin32Window window, Point pt)
        {
            Control control = window as Control ?? Control.FromHandle(window.Handle);
            if (control != null)
                return control.PointToClient(pt);
            POINT p = new POINT { x = pt.X, y = pt.Y };
            ScreenToClient(window.Handle, ref p);
            return new Point(p.x, p.y);
        }

        public static Rectangle GetWindowRect(IWin32Window window)
        {
            Control control = window as Control;
            if (control != null)
                return control.RectangleToScreen(new Rectangle(Point.Empty, control.Size));
            RECT rect = new RECT();
            GetWindowRect(window.Handle, ref rect);
            return rect.ToRectangle();
        }

        public static Rectangle GetClientRect(IWin32Window window)
        {
            Control control = window as Control;
            if (control != null)
                return control.ClientRectangle;
            RECT rect = new RECT();
            GetClientRect(window.Handle, ref rect);
            return rect.ToRectangle();
        }

        [DllImport("user32.dll")]
        public static extern bool OffsetRect(ref RECT rect, int dx, int dy);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hdc);

        public static int ReleaseDC(IntPtr hdc, int unused)
        {
            return ReleaseDC(IntPtr.Zero, hdc);
        }

        [DllImport("user32.dll")]
        public static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps);

        [DllImport("user32.dll")]
        public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT ps);

        [DllImport("user32.dll")]
        public static extern bool InvalidateRect(IntPtr hWnd, int rect, bool erase);

        [DllImport("user32.dll")]
        public static extern bool RedrawWindow(IntPtr hWnd, int rcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool redraw);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, WindowPosFlags flags);

        [DllImport("user32.dll")]
        public static extern IntPtr SetCapture(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool LockWindowUpdate(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        public static string GetWindowText(IntPtr hWnd)
        {
            StringBuilder sb = new StringBuilder(GetWindowTextLength(hWnd) + 1);
            GetWindowText(hWnd, sb, sb.Capacity);
            return sb.ToString();
        }

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int index, int value);

        public static WindowStyle GetWindowStyle(IntPtr hWnd)
        {
            return (WindowStyle)GetWindowLong(hWnd, GWL_STYLE);
        }

        public static WindowStyle GetWindowStyle(IWin32Window window)
        {
            return GetWindowStyle(window.Handle);
        }

        public static WindowStyleEx GetWindowStyleEx(IntPtr hWnd)
        {
            return (WindowStyleEx)GetWindowLong(hWnd, GWL_EXSTYLE);
        }

        public static WindowStyleEx GetWindowStyleEx(IWin32Window window)
        {
            return GetWindowStyleEx(window.Handle);
        }

        public static void SetWindowStyle(IntPtr hWnd, WindowStyle style)
        {
            SetWindowLong(hWnd, GWL_STYLE, (int)style);
        }

        public static void SetWindowStyle(IWin32Window window, WindowStyle style)
        {
            SetWindowStyle(window.Handle, style);
        }

        [DllImport("user32.dll")]
        public static extern bool SystemParametersInfo(int action, int param, ref bool value, int winIni);

        [DllImport("user32.dll", EntryPoint = "TrackMouseEvent")]
        public static extern bool _TrackMouseEvent([In, Out] TRACKMOUSEEVENT tme);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern int DrawTextA(IntPtr hdc, string text, int count, ref RECT rect, int format);

        #endregion

        #region gdi32

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFO bmi, uint usage, int bits, IntPtr section, uint offset);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreatePatternBrush(IntPtr hBitmap);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateRectRgn(int left, int top, int right, int bottom);

        [DllImport("gdi32.dll")]
        public static extern int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, CombineRgnMode mode);

        [DllImport("gdi32.dll")]
        public static extern int SelectClipRgn(IntPtr hdc, IntPtr hRgn);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, CopyPixelOperation rop);

        [DllImport("gdi32.dll")]
        public static extern bool StretchBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int widthSrc, int heightSrc, TernaryRasterOperations rop);

        [DllImport("gdi32.dll")]
        public static extern int SetBkMode(IntPtr hdc, int mode);

        [DllImport("gdi32.dll")]
        public static extern int SetBkColor(IntPtr hdc, int color);

        [DllImport("gdi32.dll")]
        public static extern int SetTextColor(IntPtr hdc, int color);

        [DllImport("gdi32.dll")]
        public static extern int SetTextColor(IntPtr hdc, uint color);

        [DllImport("gdi32.dll")]
        public static extern int SetBkColor(IntPtr hdc, uint color);

        [DllImport("gdi32.dll")]
        public static extern int SetTextAlign(IntPtr hdc, int align);

        [DllImport("gdi32.dll")]
        public static extern int SetMapMode(IntPtr hdc, int mode);

        [DllImport("gdi32.dll")]
        public static extern int SaveDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern bool RestoreDC(IntPtr hdc, int savedDC);

        [DllImport("gdi32.dll")]
        public static extern int RectVisible(IntPtr hdc, ref RECT rect);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool TextOut(IntPtr hdc, int x, int y, string text, int count);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetTextExtentPoint32(IntPtr hdc, string text, int count, [Out] SIZE size);

        public static bool GetTextExtentPoint32(IntPtr hdc, string text, SIZE size)
        {
            return GetTextExtentPoint32(hdc, text, text.Length, size);
        }

        #endregion

        #region uxtheme and dwmapi

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hWnd, string subAppName, string subIdList);

        [DllImport("uxtheme.dll")]
        public static extern int SetWindowThemeAttribute(IntPtr hWnd, int attribute, ref WTA_OPTIONS options, uint size);

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        public static extern int DrawThemeTextEx(IntPtr hTheme, IntPtr hdc, int partId, int stateId, string text, int count, int flags, ref RECT rect, ref DTTOPTS options);

        [DllImport("uxtheme.dll")]
        public static extern IntPtr BeginBufferedPaint(IntPtr hdcTarget, ref RECT rcTarget, BP_ANIMATIONSTYLE format, IntPtr paintParams, ref IntPtr hdc);

        [DllImport("uxtheme.dll")]
        public static extern int BufferedPaintSetAlpha(IntPtr hBufferedPaint, ref RECT rc, byte alpha);

        [DllImport("uxtheme.dll")]
        public static extern int EndBufferedPaint(IntPtr hBufferedPaint, bool updateTarget);

        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS margins);

        [DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(out bool enabled);

        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hWnd, int attribute, ref int value, int size);

        public static int DwmSetNCRenderingPolicy(IntPtr hWnd, DwmNCRenderingPolicy policy)
        {
            int value = (int)policy;
            return DwmSetWindowAttribute(hWnd, 2 /* DWMWA_NCRENDERING_POLICY */, ref value, sizeof(int));
        }

        #endregion
    }
}
