/*
 * Wraps a native device context for one window and lets GDI+ draw on it. The context comes from
 * BeginPaint, GetWindowDC or GetDC, or from the WParam of a WM_ERASEBKGND message. Drawing can go
 * straight to that context, into a buffered-paint context while desktop composition is on, or into
 * a .NET BufferedGraphics that is later rendered back onto it. The Graphics property and
 * PaintNativeControl both choose their target in that order of preference: BufferedGraphics, then
 * the buffered-paint context, then the raw context. Dispose tears down in reverse order, ending
 * with EndPaint or ReleaseDC as the style requires.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalsaRen.Common.Controls.Win32api;
using System.Reflection;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

namespace ZalsaRen.Common.Controls
{
    [System.Security.SuppressUnmanagedCodeSecurity, System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
    public class NativeGraphics : IDisposable
    {
        // ------------------------------------------------
        // field

        private Win32api.PAINTSTRUCT paintstruct;
        /// <summary>
        /// Zero means no window or no context; both are zeroed again once Dispose has released the
        /// context.
        /// </summary>
        private IntPtr hDC = IntPtr.Zero, handle = IntPtr.Zero;
        /// <summary>
        /// Lazily created by the Graphics getter. EndBufferedPaint and Dispose flush or dispose it
        /// and set it back to null.
        /// </summary>
        private Graphics graphics = null;
        /// <summary>
        /// Each rectangle is a size placed at the origin, except that in WmPaint style rectPaint
        /// keeps the rcPaint offsets.
        /// </summary>
        private Rectangle rectClient, rectWindow, rectPaint;
        private IWin32Window control;
        private NativeGraphicsStyle style;
        /// <summary>
        /// Non-zero only between a successful BeginBufferedPaint and the matching EndBufferedPaint.
        /// </summary>
        private IntPtr hBufferedPaint = IntPtr.Zero, hBufferedPaintDC = IntPtr.Zero;

        /// <summary>
        /// MM_TEXT makes one logical unit equal one pixel with y growing downward, so GDI and GDI+
        /// coordinates line up.
        /// </summary>
        private const int MM_TEXT = 1;
        /// <summary>
        /// Reflection lookups are kept in static fields so they run once per process and are reused
        /// by every instance.
        /// </summary>
        private static MethodInfo miDefWndProc;
        private BufferedGraphics _bufferedGraphics;
        private static System.Reflection.MethodInfo miPaintTransparentBackground;

        // ------------------------------------------------
        // constructor / destructor

        public NativeGraphics(Message m)
        {
            // WM_ERASEBKGND is the one message accepted here because its WParam carries the device
            // context to draw on.
            if (m.Msg != (int)Win32api.WMMessages.WM_ERASEBKGND)
                throw new ApplicationException("Ne fonctionne que pour WM_ERASEBKGND");

            this.style = NativeGraphicsStyle.WmEraseBkgnd;
            this.handle = m.HWnd;
            this.hDC = m.WParam;

            Win32api.RECT rect = new Win32api.RECT();

            NativeMethods.GetClientRect(this.handle, ref rect);
            // The paint area is the whole client area, since an erase message gives no smaller
            // invalid rectangle.
            this.rectPaint = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

            NativeMethods.GetWindowRect(this.handle, ref rect);
            // GetWindowRect returns screen coordinates, so only the size is kept; for example left
            // 100 and right 300 give a width of 200.
            this.rectWindow = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

            NativeMethods.GetClientRect(this.handle, ref rect);
            this.rectClient = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

            if (hDC != IntPtr.Zero)
                NativeMethods.SetMapMode(hDC, MM_TEXT);
        }

        /// <summary>
        /// Defaults to the window DC, which includes the non-client area such as borders and
        /// caption.
        /// </summary>
        public NativeGraphics(IWin32Window c) : this(c, NativeGraphicsStyle.WindowDC) { }

        public NativeGraphics(IWin32Window c, NativeGraphicsStyle style)
        {
            this.style = style;
            this.handle = c.Handle;
            this.control = c;
            Win32api.RECT rect = new Win32api.RECT();

            // With a zero handle nothing is acquired, so Graphics returns null and Dispose
            // releases nothing.
            if (handle != IntPtr.Zero)
            {
                switch (style)
                {
                    case NativeGraphicsStyle.WmPaint:
                        this.paintstruct = new Win32api.PAINTSTRUCT();
                        NativeMethods.BeginPaint(handle, ref this.paintstruct);
                        // rcPaint holds edges in client coordinates; left 10, top 5, right 60 and
                        // bottom 25 become Rectangle(10, 5, 50, 20).
                        this.rectPaint = new Rectangle(paintstruct.rcPaint_left, paintstruct.rcPaint_top, paintstruct.rcPaint_right - paintstruct.rcPaint_left, paintstruct.rcPaint_bottom - paintstruct.rcPaint_top);

                        this.hDC = this.paintstruct.hdc;
                        break;

                    case NativeGraphicsStyle.WindowDC:
                    case NativeGraphicsStyle.BlitOnWindow:
                        // BlitOnWindow shares the window DC, but the parameterless
                        // CreateBufferedGraphics and PaintTransparentBackground give it the client
                        // rectangle.
                        this.hDC = NativeMethods.GetWindowDC(handle);

                        NativeMethods.GetWindowRect(this.handle, ref rect);
                        this.rectPaint = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

                        break;

                    case NativeGraphicsStyle.ClientDC:
                        this.hDC = NativeMethods.GetDC(handle);

                        NativeMethods.GetClientRect(this.handle, ref rect);
                        this.rectPaint = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);
                        break;
                }

                NativeMethods.GetWindowRect(this.handle, ref rect);
                this.rectWindow = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

                NativeMethods.GetClientRect(this.handle, ref rect);
                this.rectClient = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);

                if (hDC != IntPtr.Zero)
                    NativeMethods.SetMapMode(hDC, MM_TEXT);
            }
        }

        /// <summary>
        /// GDI+ objects wrap the device context, so they are disposed before the context is
        /// released. EndBufferedPaint(255) copies any pending buffer fully opaque before EndPaint
        /// or ReleaseDC. WmEraseBkgnd matches no release case because its context came with the
        /// message.
        /// </summary>
        public void Dispose()
        {
            DisposeBufferedGraphics();

            if (graphics != null)
            {
                graphics.Dispose();
                graphics = null;
            }

            EndBufferedPaint(255);

            if (handle != IntPtr.Zero && hDC != IntPtr.Zero)
            {
                switch (this.style)
                {
                    case NativeGraphicsStyle.WmPaint:
                        NativeMethods.EndPaint(handle, ref paintstruct);
                        break;
                    case NativeGraphicsStyle.WindowDC:
                    case NativeGraphicsStyle.BlitOnWindow:
                    case NativeGraphicsStyle.ClientDC:
                        NativeMethods.ReleaseDC(handle, hDC);
                        break;
                }

                // Zeroing these fields makes a second Dispose skip the release.
                this.hDC = IntPtr.Zero;
                this.handle = IntPtr.Zero;
            }
        }

        // ------------------------------------------------
        // accessors

        public IntPtr HDC { get { return hDC; } }

        public Rectangle WindowRect { get { return rectWindow; } }

        public Rectangle ClientRect { get { return rectClient; } }

        public Graphics Graphics
        {
            get
            {
                // While a BufferedGraphics exists, its Graphics is returned and the cached field
                // is left untouched.
                if (_bufferedGraphics != null)
                    return _bufferedGraphics.Graphics;
                else
                {
                    // The cached object keeps pointing at whichever context it was built on. A
                    // Graphics fetched before BeginBufferedPaint therefore still draws on hDC
                    // until it is disposed.
                    if (hBufferedPaintDC != IntPtr.Zero && graphics == null)
                        graphics = Graphics.FromHdc(hBufferedPaintDC);

                    if (hDC != IntPtr.Zero && graphics == null)
                        graphics = Graphics.FromHdc(hDC);

                    return graphics;
                }
            }
        }

        public Win32api.PAINTSTRUCT PAINTSTRUCT { get { return paintstruct; } }

        /// <summary>
        /// Converts to edge form, where right = X + Width; Rectangle(10, 5, 50, 20) gives right 60
        /// and bottom 25.
        /// </summary>
        public RECT PaintRECT { get { return new RECT() { bottom = rectPaint.Bottom, top = rectPaint.Top, left = rectPaint.Left, right = rectPaint.Right }; } }

        public Rectangle PaintRectangle { get { return rectPaint; } }

        /// <summary>
        /// Returns false when composition is off or no buffer context is returned; drawing then
        /// stays on hDC. The buffer covers PaintRECT.
        /// </summary>
        public bool BeginBufferedPaint()
        {
            if (ControlTools.IsCompositionEnabled)
            {
                RECT rect = this.PaintRECT;
                IntPtr hDC2 = IntPtr.Zero;

                hBufferedPaint = NativeMethods.BeginBufferedPaint(hDC, ref rect, NativeMethods.BP_ANIMATIONSTYLE.TRANSPARENT, IntPtr.Zero, ref hDC2);
                if (hDC2 != IntPtr.Zero)
                {
                    hBufferedPaintDC = hDC2; return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The cast wraps values outside 0..255 in the default unchecked context, so 256 becomes 0.
        /// Nothing happens unless a buffer is active.
        /// </summary>
        public void EndBufferedPaint(int opacity)
        {
            if (ControlTools.IsCompositionEnabled && hBufferedPaint != IntPtr.Zero)
            {
                RECT rect = this.PaintRECT;
                // Flushing sends pending GDI+ output into the buffer before it is copied. Clearing
                // the cache lets the next Graphics access build a new object on hDC.
                if (graphics != null)
                {
                    graphics.Flush();
                    graphics.Dispose();
                    graphics = null;
                }
                NativeMethods.BufferedPaintSetAlpha(hBufferedPaint, ref rect, (byte)opacity);
                // Passing true copies the buffer onto the target context before the handle is
                // dropped.
                NativeMethods.EndBufferedPaint(hBufferedPaint, true);
                hBufferedPaintDC = IntPtr.Zero;
                hBufferedPaint = IntPtr.Zero;
            }
        }

        public void PaintNativeControl() { PaintNativeControl(this.control); }

        /// <summary>
        /// For a Control, the message goes through its protected DefWndProc so it reaches the
        /// default window procedure. Other windows get the message through SendMessage. LParam 4
        /// asks for the client area only.
        /// </summary>
        private static void PrintClient(IWin32Window control, IntPtr hdcPaint)
        {
            if (miDefWndProc == null)
                miDefWndProc = typeof(Control).GetMethod("DefWndProc", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

            if (control is Control && miDefWndProc != null)
            {
                System.Windows.Forms.Message m = new System.Windows.Forms.Message();
                m.Msg = (int)Win32api.WMMessages.WM_PRINTCLIENT;
                m.HWnd = control.Handle;
                m.WParam = hdcPaint;
                m.LParam = (IntPtr)4; // PRF_CLIENT
                m.Result = IntPtr.Zero;

                miDefWndProc.Invoke(control, new object[] { m });
            }
            else
                NativeMethods.SendMessage(control.Handle, (int)Win32api.WMMessages.WM_PRINTCLIENT, hdcPaint, 4);
        }

        public void PaintNativeControl(IWin32Window c)
        {
            // GetHdc locks the BufferedGraphics, so it is paired with ReleaseHdc after printing,
            // before that Graphics is used again.
            IntPtr hdc = this.hDC;

            if (_bufferedGraphics != null)
                hdc = _bufferedGraphics.Graphics.GetHdc();
            else
                if (hBufferedPaintDC != IntPtr.Zero)
                    hdc = hBufferedPaintDC;

            PrintClient(c, hdc);

            if (_bufferedGraphics != null)
                _bufferedGraphics.Graphics.ReleaseHdc();
        }

        public void PaintNativeControl(Rectangle rect) { PaintNativeControl(this.control, rect); }

        public void PaintNativeControl(IWin32Window c, Rectangle rect)
        {
            IntPtr hdc = hDC;
            if (hBufferedPaintDC != IntPtr.Zero)
                hdc = hBufferedPaintDC;

            // This check runs last, so BufferedGraphics wins over the buffered-paint context, the
            // same order as the overload above.
            if (_bufferedGraphics != null)
                hdc = _bufferedGraphics.Graphics.GetHdc();

            // The clip region limits the printed output to rect. It is deselected and deleted
            // afterwards so later drawing on the same context is not clipped.
            IntPtr hWndRgn = NativeMethods.CreateRectRgn(rect.Left, rect.Top, rect.Right, rect.Bottom);
            NativeMethods.SelectClipRgn(hdc, hWndRgn);

            PrintClient(c, hdc);

            NativeMethods.SelectClipRgn(hdc, IntPtr.Zero);
            NativeMethods.DeleteObject(hWndRgn);

            if (_bufferedGraphics != null)
                _bufferedGraphics.Graphics.ReleaseHdc();
        }


        private void DisposeBufferedGraphics()
        {
            if (_bufferedGraphics != null)
            {
                _bufferedGraphics.Dispose();
                _bufferedGraphics = null;
            }
        }
        
        /// <summary>
        /// WindowDC style buffers the whole window; every other style buffers the client area.
        /// </summary>
        public Graphics CreateBufferedGraphics()
        {
            if (style == NativeGraphicsStyle.WindowDC)
                return CreateBufferedGraphics(this.WindowRect);
            else
                return CreateBufferedGraphics(this.ClientRect);
        }

        public Graphics CreateBufferedGraphics(Rectangle rect)
        {
            // Any earlier buffer is disposed first, so at most one BufferedGraphics exists and the
            // Graphics getter returns the newest.
            DisposeBufferedGraphics();

            _bufferedGraphics = BufferedGraphicsManager.Current.Allocate(this.hDC, rect);
            if (_bufferedGraphics != null)
                return _bufferedGraphics.Graphics;
            else
                return null;
        }

        public void RenderBufferedGraphics()
        {
            // Copies the whole buffer onto hDC; without a buffer it does nothing.
            if ( _bufferedGraphics != null )
                _bufferedGraphics.Render(this.hDC);
        }

		public void RenderBufferedGraphics( Rectangle rect ) 
		{
			if ( _bufferedGraphics != null )
			{
                IntPtr rgn = NativeMethods.CreateRectRgn(rect.Left, rect.Top, rect.Right, rect.Bottom);
				// Clipping hDC to rect limits the copy to that area; the clip is cleared
				// afterwards.
				NativeMethods.SelectClipRgn(hDC,rgn);
				_bufferedGraphics.Render(hDC);
                NativeMethods.SelectClipRgn(hDC, IntPtr.Zero);
                NativeMethods.DeleteObject(rgn);
            }
		}

		public void RenderBufferedGraphics( Rectangle rect, Rectangle rectExclusion ) 
		{
			if ( _bufferedGraphics != null )
			{
                IntPtr rgnRender = NativeMethods.CreateRectRgn(rect.Left, rect.Top, rect.Right, rect.Bottom);
				IntPtr rgnExclude = NativeMethods.CreateRectRgn(rectExclusion.Left, rectExclusion.Top, rectExclusion.Right, rectExclusion.Bottom);
                // RGN_DIFF keeps rect minus the exclusion. For rect (0, 0, 100, 100) and exclusion
                // (10, 10, 90, 90), only a 10-pixel frame is copied.
                NativeMethods.CombineRgn(rgnRender, rgnRender, rgnExclude, NativeMethods.CombineRgnMode.RGN_DIFF);
                NativeMethods.SelectClipRgn(hDC, rgnRender);
				_bufferedGraphics.Render(hDC);
                NativeMethods.SelectClipRgn(hDC, IntPtr.Zero);
                NativeMethods.DeleteObject(rgnRender);
                NativeMethods.DeleteObject(rgnExclude);
            }
		}

		/// <summary>
		/// Chooses the rectangle the same way as CreateBufferedGraphics.
		/// </summary>
		public void PaintTransparentBackground()
		{
			if ( style == NativeGraphicsStyle.WindowDC )
				PaintTransparentBackground(WindowRect );
			else
				PaintTransparentBackground(ClientRect );
		}

		public void PaintTransparentBackground( Rectangle rect  ) 
		{
			if ( miPaintTransparentBackground == null ) 
			{
				// The lookup asks for the exact overload taking PaintEventArgs and Rectangle; a
				// null result makes the call below a no-op.
				miPaintTransparentBackground = typeof(Control).GetMethod("PaintTransparentBackground", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(PaintEventArgs), typeof(Rectangle) }, null );
			}

			if ( miPaintTransparentBackground != null && control is System.Windows.Forms.Control) 
			{
				// Builds on this.Graphics, so the background lands in the buffer or context that
				// is current at the time of the call.
				PaintEventArgs pea = new PaintEventArgs(this.Graphics, rect);
				miPaintTransparentBackground.Invoke(control, new object[] { pea, pea.ClipRectangle });
			}
		}

	}
}
