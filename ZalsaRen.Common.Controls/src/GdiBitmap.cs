/*
 * Wraps a GDI bitmap handle and its pixel size so the bitmap can be drawn onto any IDeviceContext.
 * Instances come from FromBitmap, which converts a managed Bitmap, or from Create, which makes a
 * blank bitmap in the screen's format; the private constructor takes ownership of the handle. Each
 * drawing method locks the target HDC, selects the bitmap into a temporary memory DC, copies
 * pixels, restores the old selection, deletes the memory DC and releases the HDC. Dispose deletes
 * the handle and sets it to zero, after which the drawing methods return without drawing.
 */
using System;
using System.Drawing;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    public class GdiBitmap : IDisposable
    {
        /// <summary>
        /// The GDI bitmap this instance owns and deletes in Dispose; zero once disposed.
        /// </summary>
        IntPtr _handle;
        /// <summary>
        /// Size recorded at creation; Stretch(g, bounds) uses it as the source extent.
        /// </summary>
        Size _imageSize;

        /// <summary>
        /// Returns null for a null bitmap; otherwise GetHbitmap makes a new HBITMAP that this
        /// instance owns and deletes on Dispose.
        /// </summary>
        public static GdiBitmap FromBitmap(Bitmap bmp)
        {
            if (bmp == null)
                return null;
            return new GdiBitmap(bmp.GetHbitmap(), bmp.Size);
        }

        /// <summary>
        /// Returns null if no memory DC can be made or CreateCompatibleBitmap fails; the width and
        /// height are stored exactly as passed.
        /// </summary>
        public static GdiBitmap Create(int width, int height)
        {
            IntPtr hdc = NativeMethods.CreateCompatibleDC(IntPtr.Zero);
            if (hdc != IntPtr.Zero)
            {
                // The bitmap takes the format of the screen DC, so it can be
                // blitted to the display.
                IntPtr h;
                using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero))
                {
                    // GetHdc locks the Graphics, so ReleaseHdc must follow before the using block
                    // disposes it.
                    IntPtr hdcScreen = screen.GetHdc();
                    h = NativeMethods.CreateCompatibleBitmap(hdcScreen, width, height);
                    screen.ReleaseHdc(hdcScreen);
                }
                if (h != IntPtr.Zero)
                {
                    NativeMethods.DeleteDC(hdc);
                    return new GdiBitmap(h, new Size(width, height));
                }
                NativeMethods.DeleteDC(hdc);
            }

            return null;
        }

        /// <summary>
        /// Takes ownership of the handle as given, with no check that it is non-zero.
        /// </summary>
        GdiBitmap(IntPtr handle, Size sz)
        {
            _handle = handle;
            _imageSize = sz;
        }

        public IntPtr Handle
        {
            get { return _handle; }
        }

        public Int32 Width
        {
            get { return _imageSize.Width; }
        }

        public Int32 Height
        {
            get { return _imageSize.Height; }
        }

        /// <summary>
        /// Safe to call twice: the second call sees a zero handle and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_handle != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(_handle);
                _handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Scales the whole bitmap into bounds; for example, a 100x50 bitmap drawn into a 200x100
        /// rectangle doubles every pixel in each direction.
        /// </summary>
        public void Stretch(IDeviceContext g, Rectangle bounds)
        {
            if (_handle == IntPtr.Zero)
                return;

            IntPtr hdcDest = g.GetHdc();
            IntPtr hdcSrc = NativeMethods.CreateCompatibleDC(IntPtr.Zero);
            // The previously selected object is kept so it can be put back before the DC is
            // deleted, leaving the bitmap free to be deleted later in Dispose.
            IntPtr oldobj = NativeMethods.SelectObject(hdcSrc, _handle);
            NativeMethods.StretchBlt(hdcDest, bounds.Left, bounds.Top, bounds.Width, bounds.Height,
                hdcSrc, 0, 0, _imageSize.Width, _imageSize.Height, TernaryRasterOperations.SRCCOPY);
            NativeMethods.SelectObject(hdcSrc, oldobj);
            NativeMethods.DeleteDC(hdcSrc);
            // Pairs with the GetHdc call above; every lock must be released once.
            g.ReleaseHdc();
        }

        /// <summary>
        /// Copies the source rectangle, given in bitmap pixels, into dest, scaling when the two
        /// sizes differ.
        /// </summary>
        public void Stretch(IDeviceContext g, Rectangle dest, Rectangle source)
        {
            if (_handle == IntPtr.Zero)
                return;

            IntPtr hdcDest = g.GetHdc();
            IntPtr hdcSrc = NativeMethods.CreateCompatibleDC(IntPtr.Zero);
            IntPtr oldobj = NativeMethods.SelectObject(hdcSrc, _handle);
            NativeMethods.StretchBlt(hdcDest, dest.Left, dest.Top, dest.Width, dest.Height,
                hdcSrc, source.Left, source.Top, source.Width, source.Height, TernaryRasterOperations.SRCCOPY);
            NativeMethods.SelectObject(hdcSrc, oldobj);
            NativeMethods.DeleteDC(hdcSrc);
            g.ReleaseHdc();
        }

        /// <summary>
        /// Copies without scaling and uses bounds as the source position too, so bitmap pixels line
        /// up with target pixels: bounds (10,20,30,40) copies from bitmap point (10,20).
        /// </summary>
        public void BitBlt(IDeviceContext g, Rectangle bounds)
        {
            if (_handle == IntPtr.Zero)
                return;

            IntPtr hdcDest = g.GetHdc();
            IntPtr hdcSrc = NativeMethods.CreateCompatibleDC(IntPtr.Zero);
            IntPtr oldobj = NativeMethods.SelectObject(hdcSrc, _handle);
            NativeMethods.BitBlt(hdcDest, bounds.Left, bounds.Top, bounds.Width, bounds.Height,
                hdcSrc, bounds.Left, bounds.Top, CopyPixelOperation.SourceCopy);
            NativeMethods.SelectObject(hdcSrc, oldobj);
            NativeMethods.DeleteDC(hdcSrc);
            g.ReleaseHdc();
        }
    }
}
