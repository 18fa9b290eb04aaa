/*
 * Wraps user32, gdi32, uxtheme and dwmapi entry points for the controls, mostly as pairs of a
 * private extern and a public method of the same signature. Those public methods call the extern
 * inside a try whose filter, IsMissing, turns an absent DLL or entry point into the type's default
 * value: 0, false or IntPtr.Zero. That default matches the failure value of most of these APIs, so
 * one check at the call site covers both a failed call and a missing library. A few helpers take
 * an IWin32Window and use the managed Control when there is one, reaching for the native call only
 * for foreign windows. The class is static and keeps no state between calls.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls.Win32api
{
    /// <summary>
    /// The user32, gdi32, uxtheme and dwmapi calls of the controls. Where a DLL or one of its
    /// entry points is absent (Mono on Linux) the call does nothing and returns the default
    /// value, so the control goes on with its managed state.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// The DLL or the entry point is absent: the call then does nothing. (Mono's own user32
        /// mapping reports an entry it does not map as BadImageFormatException.)
        /// </summary>
        private static bool IsMissing(Exception e)
        {
            // BadImageFormatException is also raised when a DLL exists but cannot be loaded for
            // this process, and that case is handled the same way as an absent DLL. Any other
            // exception, such as an access violation wrapper or an argument error, is not matched
            // by the filter and reaches the caller.
            return e is EntryPointNotFoundException || e is DllNotFoundException || e is BadImageFormatException;
        }

        /// <summary>
        /// Scroll request codes, sent as the low word of wParam with WM_HSCROLL or WM_VSCROLL to
        /// scroll one line or one page left or right.
        /// </summary>
        public const int SB_LINELEFT = 0;
        public const int SB_LINERIGHT = 1;
        public const int SB_PAGELEFT = 2;
        public const int SB_PAGERIGHT = 3;
        /// <summary>
        /// Message numbers that a window procedure compares against Message.Msg or passes to
        /// SendMessage.
        /// </summary>
        public const int WM_NCPAINT = 0x0085;
        public const int WM_HSCROLL = 0x0114;
        public const int WM_VSCROLL = 0x0115;
        /// <summary>
        /// With wParam 1 the window draws again, with 0 its drawing is suppressed; SetRedraw below
        /// is the only user here.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// Indexes for GetWindowLong and SetWindowLong that select the style and the extended style
        /// word of a window.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;

        /// <summary>
        /// The region combining modes of CombineRgn, with the numeric values that gdi32 expects;
        /// the enum is passed straight to the native call.
        /// </summary>
        public enum CombineRgnMode
        {
            RGN_AND = 1,
            RGN_OR = 2,
            RGN_XOR = 3,
            RGN_DIFF = 4,
            RGN_COPY = 5
        }

        /// <summary>
        /// Buffer formats for BeginBufferedPaint, with the numeric values that uxtheme expects.
        /// </summary>
        public enum BP_ANIMATIONSTYLE
        {
            COMPATIBLEBITMAP = 0,
            DIB = 1,
            TOPDOWNDIB = 2,
            TOPDOWNMONODIB = 3,
            /// <summary>
            /// An alias, so TRANSPARENT and DIB both pass the value 1.
            /// </summary>
            TRANSPARENT = DIB
        }

        #region user32

        /// <summary>
        /// Every SendMessage overload below binds to the same user32 entry point; they differ only
        /// in how lParam is marshaled, so the caller picks the one whose last argument matches the
        /// message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageNative(IntPtr hWnd, int msg, int wParam, int lParam);

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            try { return SendMessageNative(hWnd, msg, wParam, lParam); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        /// <summary>
        /// Takes wParam as a pointer-sized handle, for messages whose wParam carries a handle or
        /// pointer.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageNative(IntPtr hWnd, int msg, IntPtr wParam, int lParam);

        public static int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, int lParam)
        {
            try { return SendMessageNative(hWnd, msg, wParam, lParam); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        /// <summary>
        /// Marshals lParam as a list-view hit-test record with the In and Out direction, for
        /// messages whose reply is written into that record.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageNative(IntPtr hWnd, int msg, int wParam, [In, Out] LVHITTESTINFO lParam);

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, LVHITTESTINFO lParam)
        {
            try { return SendMessageNative(hWnd, msg, wParam, lParam); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        /// <summary>
        /// Same entry point with a list-view group record as lParam, marshaled both ways.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageNative(IntPtr hWnd, int msg, int wParam, [In, Out] LVGROUP lParam);

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, LVGROUP lParam)
        {
            try { return SendMessageNative(hWnd, msg, wParam, lParam); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        /// <summary>
        /// Passes lParam as a pointer to a RECT the message may read or fill; the ref in the
        /// wrapper lets the result reach the caller.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageNative(IntPtr hWnd, int msg, int wParam, ref RECT lParam);

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, ref RECT lParam)
        {
            try { return SendMessageNative(hWnd, msg, wParam, ref lParam); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        /// <summary>
        /// Bound to SendMessage under another name, with a header hit-test record as lParam; the
        /// message number still comes from the caller.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int HitTestNative(IntPtr hWnd, int msg, int wParam, [In, Out] HDHITTESTINFO lParam);

        public static int HitTest(IntPtr hWnd, int msg, int wParam, HDHITTESTINFO lParam)
        {
            try { return HitTestNative(hWnd, msg, wParam, lParam); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        /// <summary>
        /// Used by FlickerFree to stop and restart drawing around a page swap. When user32 is
        /// absent the SendMessage wrapper returns 0 and nothing happens, so only the layout
        /// suspension of the caller remains.
        /// </summary>
        public static void SetRedraw(IntPtr hWnd, bool redraw)
        {
            SendMessage(hWnd, WM_SETREDRAW, redraw ? 1 : 0, 0);
        }

        private static extern int GetScrollPosNative(IntPtr hWnd, ScrollBarSource bar);

        /// <summary>
        /// Returns the current thumb position of the chosen bar, or 0 when the entry point is
        /// absent.
        /// </summary>
        public static int GetScrollPos(IntPtr hWnd, ScrollBarSource bar)
        {
            try { return GetScrollPosNative(hWnd, bar); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("user32.dll", EntryPoint = "SetScrollPos")]
        private static extern int SetScrollPosNative(IntPtr hWnd, ScrollBarSource bar, int pos, bool redraw);

        /// <summary>
        /// Returns the previous position of the thumb; with redraw false the bar keeps its old look
        /// until it is painted again.
        /// </summary>
        public static int SetScrollPos(IntPtr hWnd, ScrollBarSource bar, int pos, bool redraw)
        {
            try { return SetScrollPosNative(hWnd, bar, pos, redraw); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("user32.dll", EntryPoint = "GetScrollInfo")]
        private static extern bool GetScrollInfoNative(IntPtr hWnd, ScrollBarSource bar, ref SCROLLINFO si);

        /// <summary>
        /// The caller sets the mask and size fields of si before the call; the function fills only
        /// the parts the mask asks for. Returns false both on failure and when user32 is absent.
        /// </summary>
        public static bool GetScrollInfo(IntPtr hWnd, ScrollBarSource bar, ref SCROLLINFO si)
        {
            try { return GetScrollInfoNative(hWnd, bar, ref si); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "SetScrollInfo")]
        private static extern int SetScrollInfoNative(IntPtr hWnd, ScrollBarSource bar, ref SCROLLINFO si, bool redraw);

        /// <summary>
        /// Returns the new thumb position; the values in si are clamped by the system to the bar's
        /// range.
        /// </summary>
        public static int SetScrollInfo(IntPtr hWnd, ScrollBarSource bar, ref SCROLLINFO si, bool redraw)
        {
            try { return SetScrollInfoNative(hWnd, bar, ref si, redraw); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("user32.dll", EntryPoint = "ScrollWindow")]
        private static extern bool ScrollWindowNative(IntPtr hWnd, int dx, int dy, ref RECT scroll, ref RECT clip);

        /// <summary>
        /// Moves the client area contents by dx and dy pixels, limited to scroll and clipped to
        /// clip; the uncovered strip is invalidated by the system.
        /// </summary>
        public static bool ScrollWindow(IntPtr hWnd, int dx, int dy, ref RECT scroll, ref RECT clip)
        {
            try { return ScrollWindowNative(hWnd, dx, dy, ref scroll, ref clip); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRectNative(IntPtr hWnd, ref RECT rect);

        /// <summary>
        /// Fills rect with the outer window bounds in screen coordinates; on a missing user32 rect
        /// keeps the values it had on entry and the result is false.
        /// </summary>
        public static bool GetWindowRect(IntPtr hWnd, ref RECT rect)
        {
            try { return GetWindowRectNative(hWnd, ref rect); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "GetClientRect")]
        private static extern bool GetClientRectNative(IntPtr hWnd, ref RECT rect);

        public static bool GetClientRect(IntPtr hWnd, ref RECT rect)
        {
            try { return GetClientRectNative(hWnd, ref rect); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        /// <summary>
        /// ClientToScreen and ScreenToClient convert in place, so the rect passed in is overwritten
        /// with the converted value.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ClientToScreen")]
        private static extern bool ClientToScreenNative(IntPtr hWnd, ref RECT rect);

        public static bool ClientToScreen(IntPtr hWnd, ref RECT rect)
        {
            try { return ClientToScreenNative(hWnd, ref rect); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "ScreenToClient")]
        private static extern bool ScreenToClientNative(IntPtr hWnd, ref RECT rect);

        public static bool ScreenToClient(IntPtr hWnd, ref RECT rect)
        {
            try { return ScreenToClientNative(hWnd, ref rect); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        /// <summary>
        /// A second binding of ScreenToClient with a POINT; it is private and only the IWin32Window
        /// overload below calls it, without the IsMissing guard of the other wrappers.
        /// </summary>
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
            // A managed control found by cast or by handle lookup is preferred, so the conversion
            // works through WinForms on any platform.
            Control control = window as Control ?? Control.FromHandle(window.Handle);
            if (control != null)
                return control.PointToClient(pt);
            // Only a foreign window with no Control wrapper reaches the native call. Example: a
            // screen point of (500, 300) on a window whose client origin is at (400, 250) comes
            // back as (100, 50).
            POINT p = new POINT { x = pt.X, y = pt.Y };
            ScreenToClient(window.Handle, ref p);
            return new Point(p.x, p.y);
        }

        public static Rectangle GetWindowRect(IWin32Window window)
        {
            // Unlike ScreenToClient, only a direct cast is tried here; a handle without a Control
            // object goes to the native call.
            Control control = window as Control;
            // For a control the result is its size placed at the screen position of its client
            // origin.
            if (control != null)
                return control.RectangleToScreen(new Rectangle(Point.Empty, control.Size));
            // The RECT starts zeroed, so a failed or absent native call yields an empty rectangle
            // at (0, 0).
            RECT rect = new RECT();
            GetWindowRect(window.Handle, ref rect);
            return rect.ToRectangle();
        }

        public static Rectangle GetClientRect(IWin32Window window)
        {
            // A control answers with ClientRectangle, whose location is always (0, 0).
            Control control = window as Control;
            if (control != null)
                return control.ClientRectangle;
            RECT rect = new RECT();
            GetClientRect(window.Handle, ref rect);
            return rect.ToRectangle();
        }

        private static extern bool OffsetRectNative(ref RECT rect, int dx, int dy);

        public static bool OffsetRect(ref RECT rect, int dx, int dy)
        {
            try { return OffsetRectNative(ref rect, dx, dy); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "GetDC")]
        private static extern IntPtr GetDCNative(IntPtr hWnd);

        /// <summary>
        /// A device context from GetDC or GetWindowDC has to be handed back with ReleaseDC for the
        /// same window. IntPtr.Zero comes back both on failure and when user32 is absent.
        /// </summary>
        public static IntPtr GetDC(IntPtr hWnd)
        {
            try { return GetDCNative(hWnd); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        private static extern IntPtr GetWindowDCNative(IntPtr hWnd);

        public static IntPtr GetWindowDC(IntPtr hWnd)
        {
            try { return GetWindowDCNative(hWnd); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDCNative(IntPtr hWnd, IntPtr hdc);

        /// <summary>
        /// Returns 1 when the context was released and 0 otherwise, which is also what an absent
        /// user32 gives.
        /// </summary>
        public static int ReleaseDC(IntPtr hWnd, IntPtr hdc)
        {
            try { return ReleaseDCNative(hWnd, hdc); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        /// <summary>
        /// Releases hdc with a null window handle; the int argument is ignored and only tells this
        /// overload apart from the one above.
        /// </summary>
        public static int ReleaseDC(IntPtr hdc, int unused)
        {
            return ReleaseDC(IntPtr.Zero, hdc);
        }

        private static extern IntPtr BeginPaintNative(IntPtr hWnd, ref PAINTSTRUCT ps);

        public static IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps)
        {
            try { return BeginPaintNative(hWnd, ref ps); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("user32.dll", EntryPoint = "EndPaint")]
        private static extern bool EndPaintNative(IntPtr hWnd, ref PAINTSTRUCT ps);

        /// <summary>
        /// Pairs with BeginPaint on the same PAINTSTRUCT; the paint cycle of the window ends only
        /// after this call.
        /// </summary>
        public static bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT ps)
        {
            try { return EndPaintNative(hWnd, ref ps); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "InvalidateRect")]
        private static extern bool InvalidateRectNative(IntPtr hWnd, int rect, bool erase);

        /// <summary>
        /// The rect argument is an int, so a value of 0 reaches the API as a null pointer, which
        /// invalidates the whole client area.
        /// </summary>
        public static bool InvalidateRect(IntPtr hWnd, int rect, bool erase)
        {
            try { return InvalidateRectNative(hWnd, rect, erase); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "RedrawWindow")]
        private static extern bool RedrawWindowNative(IntPtr hWnd, int rcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

        /// <summary>
        /// As with InvalidateRect, rcUpdate 0 is a null pointer; the flags then choose whether
        /// hrgnUpdate, the whole window, children or the frame are redrawn.
        /// </summary>
        public static bool RedrawWindow(IntPtr hWnd, int rcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags)
        {
            try { return RedrawWindowNative(hWnd, rcUpdate, hrgnUpdate, flags); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
        private static extern int SetWindowRgnNative(IntPtr hWnd, IntPtr hRgn, bool redraw);

        /// <summary>
        /// After a successful call the system owns hRgn, so the caller must not delete it; a return
        /// of 0 means the region was not set, and the caller keeps ownership.
        /// </summary>
        public static int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool redraw)
        {
            try { return SetWindowRgnNative(hWnd, hRgn, redraw); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPosNative(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, WindowPosFlags flags);

        /// <summary>
        /// The flags decide which of the position, size and z-order arguments are used; with a
        /// no-z-order flag hWndInsertAfter is ignored.
        /// </summary>
        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, WindowPosFlags flags)
        {
            try { return SetWindowPosNative(hWnd, hWndInsertAfter, x, y, cx, cy, flags); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "SetCapture")]
        private static extern IntPtr SetCaptureNative(IntPtr hWnd);

        /// <summary>
        /// Returns the window that held the mouse capture before, or IntPtr.Zero when there was
        /// none or user32 is absent.
        /// </summary>
        public static IntPtr SetCapture(IntPtr hWnd)
        {
            try { return SetCaptureNative(hWnd); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCaptureNative();

        /// <summary>
        /// Gives up the capture taken with SetCapture; false when the call failed or user32 is
        /// absent.
        /// </summary>
        public static bool ReleaseCapture()
        {
            try { return ReleaseCaptureNative(); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        private static extern IntPtr SetFocusNative(IntPtr hWnd);

        public static IntPtr SetFocus(IntPtr hWnd)
        {
            try { return SetFocusNative(hWnd); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        private static extern IntPtr GetFocusNative();

        public static IntPtr GetFocus()
        {
            try { return GetFocusNative(); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("user32.dll", EntryPoint = "GetParent")]
        private static extern IntPtr GetParentNative(IntPtr hWnd);

        public static IntPtr GetParent(IntPtr hWnd)
        {
            try { return GetParentNative(hWnd); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("user32.dll", EntryPoint = "IsWindow")]
        private static extern bool IsWindowNative(IntPtr hWnd);

        public static bool IsWindow(IntPtr hWnd)
        {
            try { return IsWindowNative(hWnd); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdateNative(IntPtr hWnd);

        /// <summary>
        /// Only one window can be locked at a time; passing IntPtr.Zero unlocks it, and a second
        /// lock while one is held returns false.
        /// </summary>
        public static bool LockWindowUpdate(IntPtr hWnd)
        {
            try { return LockWindowUpdateNative(hWnd); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "GetClassName")]
        private static extern int GetClassNameNative(IntPtr hWnd, StringBuilder className, int maxCount);

        /// <summary>
        /// maxCount counts the terminating null, so the builder needs room for at least that many
        /// characters; the result is the number copied, without the null, or 0.
        /// </summary>
        public static int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount)
        {
            try { return GetClassNameNative(hWnd, className, maxCount); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        /// <summary>
        /// Asks for the length first and then reads the text into a buffer of that size, so the
        /// text is read with no fixed upper limit.
        /// </summary>
        public static string GetWindowText(IntPtr hWnd)
        {
            // One more than the length leaves room for the terminating null that GetWindowText
            // writes; for a title of 5 characters the capacity is 6.
            StringBuilder sb = new StringBuilder(GetWindowTextLength(hWnd) + 1);
            GetWindowText(hWnd, sb, sb.Capacity);
            return sb.ToString();
        }

        private static extern int GetWindowLong(IntPtr hWnd, int index);

        private static extern int SetWindowLong(IntPtr hWnd, int index, int value);

        /// <summary>
        /// Reads the style word and casts its bits to WindowStyle with no filtering, so bits the
        /// enum does not name are kept.
        /// </summary>
        public static WindowStyle GetWindowStyle(IntPtr hWnd)
        {
            return (WindowStyle)GetWindowLong(hWnd, GWL_STYLE);
        }

        public static WindowStyle GetWindowStyle(IWin32Window window)
        {
            return GetWindowStyle(window.Handle);
        }

        /// <summary>
        /// Same as GetWindowStyle, but for the extended style word at index -20.
        /// </summary>
        public static WindowStyleEx GetWindowStyleEx(IntPtr hWnd)
        {
            return (WindowStyleEx)GetWindowLong(hWnd, GWL_EXSTYLE);
        }

        public static WindowStyleEx GetWindowStyleEx(IWin32Window window)
        {
            return GetWindowStyleEx(window.Handle);
        }

        /// <summary>
        /// Writes the whole style word, so the caller reads it first, changes the bits and writes
        /// it back. Frame style changes show only after SetWindowPos with the frame-changed flag.
        /// </summary>
        public static void SetWindowStyle(IntPtr hWnd, WindowStyle style)
        {
            SetWindowLong(hWnd, GWL_STYLE, (int)style);
        }

        public static void SetWindowStyle(IWin32Window window, WindowStyle style)
        {
            SetWindowStyle(window.Handle, style);
        }

        private static extern bool SystemParametersInfoNative(int action, int param, ref bool value, int winIni);

        /// <summary>
        /// Reads or sets a system-wide setting that is a boolean; value is both input and output
        /// through the ref. Returns false when user32 is absent, leaving value unchanged.
        /// </summary>
        public static bool SystemParametersInfo(int action, int param, ref bool value, int winIni)
        {
            try { return SystemParametersInfoNative(action, param, ref value, winIni); }
            catch (Exception e) when (IsMissing(e)) { return false; }
        }

        [DllImport("user32.dll", EntryPoint = "TrackMouseEvent")]
        private static extern bool _TrackMouseEventNative([In, Out] TRACKMOUSEEVENT tme);

        /// <summary>
        /// Requests mouse leave or hover messages as set in tme. When the entry is absent it
        /// returns false and no such message will arrive, so a control has to track leaving by
        /// other means.
        /// </summary>
        public static bool _TrackMouseEvent(TRACKMOUSEEVENT tme)
        {
            try { return _TrackMouseEventNative(tme); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "DrawTextA")]
        private static extern int DrawTextANative(IntPtr hdc, string text, int count, ref RECT rect, int format);

        /// <summary>
        /// The ANSI entry point converts text to the system code page before drawing; characters
        /// outside that page do not survive. count is in characters, and -1 means the whole
        /// null-terminated string.
        /// </summary>
        public static int DrawTextA(IntPtr hdc, string text, int count, ref RECT rect, int format)
        {
            try { return DrawTextANative(hdc, text, count, ref rect, format); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        #endregion

        #region gdi32

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObjectNative(IntPtr hObject);

        /// <summary>
        /// Frees a pen, brush, font, bitmap or region handle; an object still selected into a
        /// device context must be replaced with SelectObject first.
        /// </summary>
        public static bool DeleteObject(IntPtr hObject)
        {
            try { return DeleteObjectNative(hObject); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObjectNative(IntPtr hdc, IntPtr hObject);

        /// <summary>
        /// Returns the object previously selected, which the caller selects back before releasing
        /// the context or deleting the new object.
        /// </summary>
        public static IntPtr SelectObject(IntPtr hdc, IntPtr hObject)
        {
            try { return SelectObjectNative(hdc, hObject); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr CreateCompatibleDCNative(IntPtr hdc);

        /// <summary>
        /// Creates a memory context like hdc, for off-screen drawing; it is freed with DeleteDC,
        /// not ReleaseDC.
        /// </summary>
        public static IntPtr CreateCompatibleDC(IntPtr hdc)
        {
            try { return CreateCompatibleDCNative(hdc); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
        private static extern IntPtr CreateCompatibleBitmapNative(IntPtr hdc, int width, int height);

        /// <summary>
        /// The bitmap takes the colour format of hdc, not of a memory context made from it, so it
        /// is created from the original context and then selected into the memory one.
        /// </summary>
        public static IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height)
        {
            try { return CreateCompatibleBitmapNative(hdc, width, height); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern bool DeleteDCNative(IntPtr hdc);

        public static bool DeleteDC(IntPtr hdc)
        {
            try { return DeleteDCNative(hdc); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("gdi32.dll", EntryPoint = "CreateDIBSection")]
        private static extern IntPtr CreateDIBSectionNative(IntPtr hdc, ref BITMAPINFO bmi, uint usage, int bits, IntPtr section, uint offset);

        /// <summary>
        /// Returns a bitmap handle to free with DeleteObject, or IntPtr.Zero on failure or when
        /// gdi32 is absent.
        /// </summary>
        public static IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFO bmi, uint usage, int bits, IntPtr section, uint offset)
        {
            try { return CreateDIBSectionNative(hdc, ref bmi, usage, bits, section, offset); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("gdi32.dll", EntryPoint = "CreatePatternBrush")]
        private static extern IntPtr CreatePatternBrushNative(IntPtr hBitmap);

        /// <summary>
        /// The brush tiles hBitmap; the bitmap still has to be deleted separately after the brush.
        /// </summary>
        public static IntPtr CreatePatternBrush(IntPtr hBitmap)
        {
            try { return CreatePatternBrushNative(hBitmap); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("gdi32.dll", EntryPoint = "CreateRectRgn")]
        private static extern IntPtr CreateRectRgnNative(int left, int top, int right, int bottom);

        /// <summary>
        /// The right and bottom edges are outside the region, so (0, 0, 10, 10) covers pixels 0 to
        /// 9 in each direction.
        /// </summary>
        public static IntPtr CreateRectRgn(int left, int top, int right, int bottom)
        {
            try { return CreateRectRgnNative(left, top, right, bottom); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("gdi32.dll", EntryPoint = "CombineRgn")]
        private static extern int CombineRgnNative(IntPtr dest, IntPtr src1, IntPtr src2, CombineRgnMode mode);

        /// <summary>
        /// dest must already be a region handle, for example one from CreateRectRgn, and may be the
        /// same as src1. A result of 0 means an error, which is also what an absent gdi32 returns.
        /// </summary>
        public static int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, CombineRgnMode mode)
        {
            try { return CombineRgnNative(dest, src1, src2, mode); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SelectClipRgn")]
        private static extern int SelectClipRgnNative(IntPtr hdc, IntPtr hRgn);

        /// <summary>
        /// The region is copied into the context, so the caller may delete hRgn afterwards;
        /// IntPtr.Zero removes the clipping region.
        /// </summary>
        public static int SelectClipRgn(IntPtr hdc, IntPtr hRgn)
        {
            try { return SelectClipRgnNative(hdc, hRgn); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBltNative(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, CopyPixelOperation rop);

        /// <summary>
        /// Copies a block of pixels of the given size from hdcSrc at (xSrc, ySrc) to hdcDest at (x,
        /// y) with the raster operation rop.
        /// </summary>
        public static bool BitBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, CopyPixelOperation rop)
        {
            try { return BitBltNative(hdcDest, x, y, width, height, hdcSrc, xSrc, ySrc, rop); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("gdi32.dll", EntryPoint = "StretchBlt")]
        private static extern bool StretchBltNative(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int widthSrc, int heightSrc, TernaryRasterOperations rop);

        /// <summary>
        /// Like BitBlt, but scales the source rectangle of widthSrc by heightSrc to width by
        /// height.
        /// </summary>
        public static bool StretchBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int widthSrc, int heightSrc, TernaryRasterOperations rop)
        {
            try { return StretchBltNative(hdcDest, x, y, width, height, hdcSrc, xSrc, ySrc, widthSrc, heightSrc, rop); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SetBkMode")]
        private static extern int SetBkModeNative(IntPtr hdc, int mode);

        /// <summary>
        /// Returns the previous background mode, or 0 on failure; with the transparent mode, text
        /// drawing leaves the background untouched.
        /// </summary>
        public static int SetBkMode(IntPtr hdc, int mode)
        {
            try { return SetBkModeNative(hdc, mode); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SetBkColor")]
        private static extern int SetBkColorNative(IntPtr hdc, int color);

        /// <summary>
        /// The colour is a COLORREF, with red in the low byte, so pure red is 0x0000FF and not the
        /// ARGB value of Color.Red.
        /// </summary>
        public static int SetBkColor(IntPtr hdc, int color)
        {
            try { return SetBkColorNative(hdc, color); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SetTextColor")]
        private static extern int SetTextColorNative(IntPtr hdc, int color);

        public static int SetTextColor(IntPtr hdc, int color)
        {
            try { return SetTextColorNative(hdc, color); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        /// <summary>
        /// A second binding of SetTextColor and SetBkColor with an unsigned colour, for COLORREF
        /// values kept as uint; both reach the same entry points as the int forms.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SetTextColor")]
        private static extern int SetTextColorNative(IntPtr hdc, uint color);

        public static int SetTextColor(IntPtr hdc, uint color)
        {
            try { return SetTextColorNative(hdc, color); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SetBkColor")]
        private static extern int SetBkColorNative(IntPtr hdc, uint color);

        public static int SetBkColor(IntPtr hdc, uint color)
        {
            try { return SetBkColorNative(hdc, color); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SetTextAlign")]
        private static extern int SetTextAlignNative(IntPtr hdc, int align);

        public static int SetTextAlign(IntPtr hdc, int align)
        {
            try { return SetTextAlignNative(hdc, align); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SetMapMode")]
        private static extern int SetMapModeNative(IntPtr hdc, int mode);

        public static int SetMapMode(IntPtr hdc, int mode)
        {
            try { return SetMapModeNative(hdc, mode); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "SaveDC")]
        private static extern int SaveDCNative(IntPtr hdc);

        /// <summary>
        /// Returns a positive level for the saved state, to be passed to RestoreDC; 0 means failure
        /// or an absent gdi32.
        /// </summary>
        public static int SaveDC(IntPtr hdc)
        {
            try { return SaveDCNative(hdc); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", EntryPoint = "RestoreDC")]
        private static extern bool RestoreDCNative(IntPtr hdc, int savedDC);

        /// <summary>
        /// Restores the state saved under savedDC and drops every state saved after it; -1 restores
        /// the most recent one.
        /// </summary>
        public static bool RestoreDC(IntPtr hdc, int savedDC)
        {
            try { return RestoreDCNative(hdc, savedDC); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("gdi32.dll", EntryPoint = "RectVisible")]
        private static extern int RectVisibleNative(IntPtr hdc, ref RECT rect);

        /// <summary>
        /// Nonzero when any part of rect lies inside the clip region of hdc, so drawing that rect
        /// can be skipped when it returns 0.
        /// </summary>
        public static int RectVisible(IntPtr hdc, ref RECT rect)
        {
            try { return RectVisibleNative(hdc, ref rect); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "TextOut")]
        private static extern bool TextOutNative(IntPtr hdc, int x, int y, string text, int count);

        /// <summary>
        /// count is the number of characters of text to draw, starting at (x, y) under the current
        /// text alignment.
        /// </summary>
        public static bool TextOut(IntPtr hdc, int x, int y, string text, int count)
        {
            try { return TextOutNative(hdc, x, y, text, count); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode, EntryPoint = "ExtTextOutW")]
        private static extern bool ExtTextOutNative(IntPtr hdc, int x, int y, uint options, ref RECT rect, string text, uint count, IntPtr dx);

        /// <summary>
        /// Always binds to the wide-character entry, so text keeps all its Unicode characters; dx
        /// IntPtr.Zero uses the default spacing of the font.
        /// </summary>
        public static bool ExtTextOut(IntPtr hdc, int x, int y, uint options, ref RECT rect, string text, uint count, IntPtr dx)
        {
            try { return ExtTextOutNative(hdc, x, y, options, ref rect, text, count, dx); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "GetTextExtentPoint32")]
        private static extern bool GetTextExtentPoint32Native(IntPtr hdc, string text, int count, [Out] SIZE size);

        /// <summary>
        /// The text extent is written into size; the count is in characters.
        /// </summary>
        public static bool GetTextExtentPoint32(IntPtr hdc, string text, int count, SIZE size)
        {
            try { return GetTextExtentPoint32Native(hdc, text, count, size); }
            catch (Exception e) when (IsMissing(e)) { return default(bool); }
        }

        /// <summary>
        /// Measures the whole string; a null text throws before any native call because of
        /// text.Length.
        /// </summary>
        public static bool GetTextExtentPoint32(IntPtr hdc, string text, SIZE size)
        {
            return GetTextExtentPoint32(hdc, text, text.Length, size);
        }

        #endregion

        #region uxtheme and dwmapi

        private static extern int SetWindowThemeNative(IntPtr hWnd, string subAppName, string subIdList);

        /// <summary>
        /// Returns an HRESULT; an absent uxtheme gives 0, the same value as success, so a caller
        /// cannot tell the two apart from the result alone.
        /// </summary>
        public static int SetWindowTheme(IntPtr hWnd, string subAppName, string subIdList)
        {
            try { return SetWindowThemeNative(hWnd, subAppName, subIdList); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("uxtheme.dll", EntryPoint = "SetWindowThemeAttribute")]
        private static extern int SetWindowThemeAttributeNative(IntPtr hWnd, int attribute, ref WTA_OPTIONS options, uint size);

        /// <summary>
        /// size is the byte size of the options record, and the attribute number selects what the
        /// record sets.
        /// </summary>
        public static int SetWindowThemeAttribute(IntPtr hWnd, int attribute, ref WTA_OPTIONS options, uint size)
        {
            try { return SetWindowThemeAttributeNative(hWnd, attribute, ref options, size); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawThemeTextEx")]
        private static extern int DrawThemeTextExNative(IntPtr hTheme, IntPtr hdc, int partId, int stateId, string text, int count, int flags, ref RECT rect, ref DTTOPTS options);

        /// <summary>
        /// Draws text with theme effects; flags are the DrawText format flags, and options controls
        /// extras such as glow and shadow.
        /// </summary>
        public static int DrawThemeTextEx(IntPtr hTheme, IntPtr hdc, int partId, int stateId, string text, int count, int flags, ref RECT rect, ref DTTOPTS options)
        {
            try { return DrawThemeTextExNative(hTheme, hdc, partId, stateId, text, count, flags, ref rect, ref options); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("uxtheme.dll", EntryPoint = "BeginBufferedPaint")]
        private static extern IntPtr BeginBufferedPaintNative(IntPtr hdcTarget, ref RECT rcTarget, BP_ANIMATIONSTYLE format, IntPtr paintParams, ref IntPtr hdc);

        /// <summary>
        /// Returns a buffered paint handle and writes the memory context to draw into through hdc;
        /// IntPtr.Zero means painting straight to hdcTarget is needed.
        /// </summary>
        public static IntPtr BeginBufferedPaint(IntPtr hdcTarget, ref RECT rcTarget, BP_ANIMATIONSTYLE format, IntPtr paintParams, ref IntPtr hdc)
        {
            try { return BeginBufferedPaintNative(hdcTarget, ref rcTarget, format, paintParams, ref hdc); }
            catch (Exception e) when (IsMissing(e)) { return default(IntPtr); }
        }

        [DllImport("uxtheme.dll", EntryPoint = "BufferedPaintSetAlpha")]
        private static extern int BufferedPaintSetAlphaNative(IntPtr hBufferedPaint, ref RECT rc, byte alpha);

        /// <summary>
        /// Sets the alpha of every pixel in rc of the buffer; 255 makes the area fully opaque.
        /// </summary>
        public static int BufferedPaintSetAlpha(IntPtr hBufferedPaint, ref RECT rc, byte alpha)
        {
            try { return BufferedPaintSetAlphaNative(hBufferedPaint, ref rc, alpha); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("uxtheme.dll", EntryPoint = "EndBufferedPaint")]
        private static extern int EndBufferedPaintNative(IntPtr hBufferedPaint, bool updateTarget);

        /// <summary>
        /// With updateTarget true the buffer is copied to the target context; the handle is
        /// released in both cases.
        /// </summary>
        public static int EndBufferedPaint(IntPtr hBufferedPaint, bool updateTarget)
        {
            try { return EndBufferedPaintNative(hBufferedPaint, updateTarget); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("dwmapi.dll", EntryPoint = "DwmExtendFrameIntoClientArea")]
        private static extern int DwmExtendFrameIntoClientAreaNative(IntPtr hWnd, ref MARGINS margins);

        /// <summary>
        /// Extends the window frame into the client area by the given margins; margins of -1 cover
        /// the whole client area. The result is an HRESULT, and an absent dwmapi gives 0, the
        /// success value.
        /// </summary>
        public static int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS margins)
        {
            try { return DwmExtendFrameIntoClientAreaNative(hWnd, ref margins); }
            catch (Exception e) when (IsMissing(e)) { return default(int); }
        }

        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
        private static extern int DwmIsCompositionEnabledNative(out bool enabled);

        /// <summary>
        /// The out parameter has to be assigned on every path, so the catch sets it to false; a
        /// missing dwmapi then reads as composition off with a result of 0.
        /// </summary>
        public static int DwmIsCompositionEnabled(out bool enabled)
        {
            try { return DwmIsCompositionEnabledNative(out enabled); }
            catch (Exception e) when (IsMissing(e)) { enabled = default(bool); return default(int); }
        }

        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hWnd, int attribute, ref int value, int size);

        public static int DwmSetNCRenderingPolicy(IntPtr hWnd, DwmNCRenderingPolicy policy)
        {
            // The policy is copied into a local so it can be passed by reference as a four-byte
            // integer.
            int value = (int)policy;
            // The attribute number is fixed here, and the size passed is that of the int, which is
            // 4 bytes.
            return DwmSetWindowAttribute(hWnd, 2 /* DWMWA_NCRENDERING_POLICY */, ref value, sizeof(int));
        }

        #endregion
    }
}
