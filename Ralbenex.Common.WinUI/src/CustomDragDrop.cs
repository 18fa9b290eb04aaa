/*
 * Builds custom drag-and-drop cursors that show a line of text next to the system Arrow or No
 * cursor. DrawTextCursor renders the text once and hands a separate clone to each of the three
 * builders. Each builder composes the text and a cropped system cursor into one bitmap, turns it
 * into an icon handle and stores the resulting Cursor in a public field. SetCursorFeedback then
 * picks one of those fields from the drag effect, so DrawTextCursor has to run before a drag
 * starts or the fields are still null. The class keeps each icon handle so it can free it with
 * DestroyIcon when that cursor is rebuilt.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.WinUI
{
    public class CustomDragDrop
    {
        #region Members 

        /// <summary>
        /// Built by DrawTextCursor and shown by SetCursorFeedback when the drag effect is Copy; the
        /// other two cursors follow the same pattern for Move and None.
        /// </summary>
        public Cursor copyCursor;
        public Cursor moveCursor;
        public Cursor nodropCursor;
        /// <summary>
        /// Icon handles created by Bitmap.GetHicon for the current cursors, kept so
        /// ReplaceIconHandle can destroy them on the next rebuild; zero means nothing to free yet.
        /// </summary>
        private IntPtr copyIconHandle = IntPtr.Zero;
        private IntPtr moveIconHandle = IntPtr.Zero;
        private IntPtr nodropIconHandle = IntPtr.Zero;
        #endregion Members

        #region Constructor

        public CustomDragDrop()
        {
        }
        #endregion Constructor
        #region Events 
        /// <summary>
        /// Raised by DragOverEffect, which simply forwards the DragOver arguments of whatever
        /// control it is attached to.
        /// </summary>
        public event DragEventHandler DragOver;
        #endregion Events

        #region private Function

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Frees the old handle only when one exists, so the first build, while the field is still
        /// zero, calls no DestroyIcon.
        /// </summary>
        private static void ReplaceIconHandle(ref IntPtr current, IntPtr replacement)
        {
            if (current != IntPtr.Zero)
            {
                DestroyIcon(current);
            }
            current = replacement;
        }

        /// <summary>
        /// Draws the cursor into a bitmap of its nominal size, takes pixel (0,0) as the background
        /// colour and keeps the bounding box of all pixels in the scanned area that differ from it.
        /// The returned bitmap holds just that box, and the caller owns it.
        /// </summary>
        private Bitmap GetCursorImage(System.Windows.Forms.Cursor baseCursor)
        {
            Size size = baseCursor.Size;
            Bitmap bitmap1 = new Bitmap(size.Width, size.Height);
            Graphics graphics1 = Graphics.FromImage(bitmap1);
            Rectangle rectangle1 = new Rectangle(0, 0, size.Width, size.Height);
            baseCursor.Draw(graphics1, rectangle1);
            Color backgroundColor = bitmap1.GetPixel(0, 0);
            // The bounds start crossed (left at full width, right at 0, and likewise for top and
            // bottom) so the first differing pixel sets all four.
            int top = bitmap1.Height;
            int right = 0;
            int left = bitmap1.Width;
            int bottom = 0;
            for (int y = 0; (y < (size.Height - 1)); y = (y + 1))
            {
                for (int x = 0; (x < (size.Width - 1)); x = (x + 1))
                {
                    if (!bitmap1.GetPixel(x, y).Equals(backgroundColor))
                    {
                        if ((x < left))
                        {
                            left = x;
                        }
                        if ((x > right))
                        {
                            right = x;
                        }
                        if ((y < top))
                        {
                            top = y;
                        }
                        if ((y > bottom))
                        {
                            bottom = y;
                        }
                    }
                }
            }
            int width = ((right - left) + 1);
            // If no pixel differed the bounds stay crossed, and the absolute difference keeps the
            // width positive so the Bitmap constructor gets a valid size.
            if ((left > right))
            {
                width = ((left - right) + 1);
            }
            int height = ((bottom - top) + 1);
            if ((bottom < top))
            {
                height = ((top - bottom) + 1);
            }
            Rectangle rectangle2 = new Rectangle(0, 0, width, height);
            Bitmap bitmap2 = new Bitmap(width, height);
            Graphics graphics2 = Graphics.FromImage(bitmap2);
            graphics2.DrawImage(bitmap1, rectangle2, left, top, width, height, System.Drawing.GraphicsUnit.Pixel);
            graphics2.Dispose();
            graphics1.Dispose();
            bitmap1.Dispose();
            return bitmap2;
        }

        /// <summary>
        /// Lays out a canvas twice the text width and 32 pixels taller, with the text in the right
        /// half shifted down 16 pixels. The arrow's cropped top-left then lands at the canvas
        /// center, on the text's left edge and halfway down it. For 60x16 text the canvas is
        /// 120x48, the text spans (60,16)-(119,31) and the arrow starts at (60,24). This method
        /// disposes the image it is given.
        /// </summary>
        private void MakeCopyCursor(System.Drawing.Bitmap image)
        {
            int xoffset = image.Width;
            int yoffset = 32;
            Bitmap bitmap1 = new Bitmap((image.Width + xoffset), (image.Height + yoffset));
            Graphics graphics1 = Graphics.FromImage(bitmap1);
            graphics1.DrawImage(image, xoffset, (yoffset / 2));
            graphics1.Dispose();
            image.Dispose();
            bitmap1.SetResolution(96, 96);
            int centerX = (bitmap1.Width / 2);
            int centerY = (bitmap1.Height / 2);
            Bitmap bitmap2 = this.GetCursorImage(Cursors.Arrow);
            Graphics graphics2 = Graphics.FromImage(bitmap1);
            graphics2.DrawImageUnscaled(bitmap2, centerX, centerY);
            // A 9x9 box with a plus sign, placed one pixel right of the arrow with its bottom edge
            // level with the arrow's bottom.
            Bitmap bitmap3 = new Bitmap(9, 9);
            Graphics graphics3 = Graphics.FromImage(bitmap3);
            Pen pen1 = new Pen(Color.Black, -1);
            Rectangle rectangle1 = new Rectangle(0, 0, 8, 8);
            graphics3.Clear(System.Drawing.Color.White);
            graphics3.DrawRectangle(pen1, rectangle1);
            graphics3.DrawLine(pen1, 4, 2, 4, 6);
            graphics3.DrawLine(pen1, 2, 4, 6, 4);
            graphics2.DrawImageUnscaled(bitmap3, new Point((centerX + (bitmap2.Width + 1)), (centerY + (bitmap2.Height - 9))));
            // GetHicon creates an icon handle that is released when the next call to
            // DrawTextCursor replaces it.
            IntPtr hicon = bitmap1.GetHicon();
            this.copyCursor = new System.Windows.Forms.Cursor(hicon);
            ReplaceIconHandle(ref this.copyIconHandle, hicon);
            pen1.Dispose();
            graphics3.Dispose();
            bitmap3.Dispose();
            graphics2.Dispose();
            bitmap1.Dispose();
        }

        /// <summary>
        /// Same layout as MakeCopyCursor without the plus box; it also disposes the image it is
        /// given.
        /// </summary>
        private void MakeMoveCursor(System.Drawing.Bitmap image)
        {
            int xoffset = image.Width;
            int yoffset = 32;
            Bitmap bitmap1 = new Bitmap((image.Width + xoffset), (image.Height + yoffset));
            Graphics graphics1 = Graphics.FromImage(bitmap1);
            graphics1.DrawImage(image, xoffset, (yoffset / 2));
            graphics1.Dispose();
            image.Dispose();
            bitmap1.SetResolution(96F, 96F);
            int centerX = (bitmap1.Width / 2);
            int centerY = (bitmap1.Height / 2);
            Bitmap bitmap2 = this.GetCursorImage(Cursors.Arrow);
            Graphics graphics2 = Graphics.FromImage(bitmap1);
            graphics2.DrawImageUnscaled(bitmap2, centerX, centerY);
            IntPtr hicon = bitmap1.GetHicon();
            this.moveCursor = new System.Windows.Forms.Cursor(hicon);
            ReplaceIconHandle(ref this.moveIconHandle, hicon);
            graphics2.Dispose();
            bitmap1.Dispose();
        }

        /// <summary>
        /// Same layout as MakeMoveCursor but uses the system No cursor instead of the Arrow.
        /// </summary>
        private void MakeNoDropCursor(System.Drawing.Bitmap image)
        {
            int xoffset = image.Width;
            int yoffset = 32;
            Bitmap bitmap1 = new Bitmap((image.Width + xoffset), (image.Height + yoffset));
            Graphics graphics1 = Graphics.FromImage(bitmap1);
            graphics1.DrawImage(image, xoffset, (yoffset / 2));
            graphics1.Dispose();
            image.Dispose();
            bitmap1.SetResolution(96F, 96F);
            int centerX = (bitmap1.Width / 2);
            int centerY = (bitmap1.Height / 2);
            Bitmap bitmap2 = this.GetCursorImage(Cursors.No);
            Graphics graphics2 = Graphics.FromImage(bitmap1);
            graphics2.DrawImageUnscaled(bitmap2, centerX, centerY);
            IntPtr hicon = bitmap1.GetHicon();
            this.nodropCursor = new System.Windows.Forms.Cursor(hicon);
            ReplaceIconHandle(ref this.nodropIconHandle, hicon);
            graphics2.Dispose();
            bitmap1.Dispose();
        }
        #endregion private Function
        #region Public Function
        /// <summary>
        /// The 500x50 bitmap only supplies a Graphics for MeasureString; the real bitmap is then
        /// sized to the measured text, rounded to whole pixels.
        /// </summary>
        public void DrawTextCursor(string textToDraw)
        {

            Bitmap bitmap1 = new Bitmap(500, 50);
            Graphics graphics1 = Graphics.FromImage(bitmap1);
            SizeF textSize = graphics1.MeasureString(textToDraw, StyleManager.Style.FontsNormal);
            graphics1.Dispose();
            bitmap1.Dispose();
            Bitmap objBitmap = new Bitmap(Convert.ToInt32(textSize.Width), Convert.ToInt32(textSize.Height));
            Graphics objGraphics = Graphics.FromImage(objBitmap);
            objGraphics.DrawString(textToDraw, StyleManager.Style.FontsNormal, new SolidBrush(System.Drawing.Color.Black), new Point(0, 0));
            objGraphics.Dispose();
            // Each builder disposes its argument, so each gets its own clone and the original is
            // disposed here afterwards.
            this.MakeCopyCursor((Bitmap)objBitmap.Clone());
            this.MakeMoveCursor((Bitmap)objBitmap.Clone());
            this.MakeNoDropCursor((Bitmap)objBitmap.Clone());
            objBitmap.Dispose();

        }

        /// <summary>
        /// Meant for a drag source's GiveFeedback event. Turning off default cursors stops the
        /// system from overriding Cursor.Current. Effects other than exactly Move, None or Copy,
        /// such as Link or Copy|Move, leave the cursor unchanged.
        /// </summary>
        public void SetCursorFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;

            switch (e.Effect)
            {
                case System.Windows.Forms.DragDropEffects.Move:
                    System.Windows.Forms.Cursor.Current = this.moveCursor;
                    break;
                case System.Windows.Forms.DragDropEffects.None:
                    System.Windows.Forms.Cursor.Current = this.nodropCursor;
                    break;
                case System.Windows.Forms.DragDropEffects.Copy:
                    System.Windows.Forms.Cursor.Current = this.copyCursor;
                    break;
            }

        }

        /// <summary>
        /// Meant for a drop target's DragOver event; with no subscribers it does nothing.
        /// </summary>
        public void DragOverEffect(object sender, DragEventArgs e)
        {
            if (DragOver != null)
            {
                DragOver(sender, e);
            }
        }
        #endregion Function
    }
}
