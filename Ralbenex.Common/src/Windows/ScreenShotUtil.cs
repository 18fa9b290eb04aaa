/*
 * Captures parts of the screen into new 32-bit ARGB bitmaps. Each public method works out a
 * rectangle in screen coordinates and hands it to the private capture, which copies the pixels
 * shown there with Graphics.CopyFromScreen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Ralbenex.Common.Windows
{
    public static class ScreenShotUtil
    {
        public enum ScreenShotType
        {
            VirtualScreen,
            PrimaryScreen,
            WorkingArea
        }

        public static Bitmap Capture(ScreenShotType type)
        {
            Bitmap bmp = null;
            try
            {
                Rectangle bound;
                // Any value other than PrimaryScreen or WorkingArea, VirtualScreen included, takes
                // the bounds spanning all monitors. Their origin is negative when a monitor lies
                // left of or above the primary one.
                switch (type)
                {
                    case ScreenShotType.PrimaryScreen:
                        bound = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                        break;
                    case ScreenShotType.WorkingArea:
                        bound = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                        break;
                    default:
                        bound = System.Windows.Forms.SystemInformation.VirtualScreen;
                        break;
                }
                bmp = capture(bound);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return bmp;
        }

        public static Bitmap CaptureScreen(int screen)
        {
            // Only the upper bound is checked: index 2 with two screens throws OverflowException.
            if (screen >= Screen.AllScreens.Length)
            {
                throw new OverflowException("L'identifiant n'est pas dans la limite...");
            }
            return capture(System.Windows.Forms.Screen.AllScreens[screen].Bounds);
        }

        public static Bitmap Capture(Control control)
        {
            // ClientRectangle is in client coordinates, so it is converted to screen coordinates;
            // anything covering the control on screen is captured too.
            return capture(control.RectangleToScreen(control.ClientRectangle));
        }

        public static Bitmap Capture(Form form)
        {
            return Capture(form, false);
        }

        public static Bitmap Capture(Form form, bool clientZoneOnly)
        {
            Bitmap bmp = null;
            if (clientZoneOnly)
            {
                bmp = capture(form.RectangleToScreen(form.ClientRectangle));
            }
            else
            {
                bmp = capture(form.Bounds);
            }
            return bmp;
        }

        private static Bitmap capture(Rectangle rect)
        {
            // An empty or non-positive size yields a 1x1 bitmap instead of an exception from the
            // Bitmap constructor.
            if (!rect.IsEmpty && rect.Width > 0 && rect.Height > 0)
            {
                Bitmap bmp = new Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    try
                    {
                        g.CopyFromScreen(rect.Left, rect.Top, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);
                    }
                    catch (Win32Exception ex)
                    {
                        // An invalid-handle error, matched by its French or English message text,
                        // is swallowed and the bitmap returned as it is; other Win32 errors are
                        // rethrown.
                        if (ex.Message != "Descripteur non valide" && ex.Message != "The handle is invalid") throw ex;
                    }
                }
                return bmp;
            }
            return new Bitmap(1, 1);
        }
    }
}
