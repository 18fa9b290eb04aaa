/*
 * Lowers the alpha of every pixel that is not fully transparent by a fixed amount, clamping at
 * zero. The bitmap is changed either in place or in a new copy.
 */
using System.Drawing;

namespace Ralbenex.Common.WinUI
{
    class alpha
    {
        public alpha()
        {

        }

        /// <summary>
        /// Clamps negatives to zero: A=100 with amount 150 gives -50, stored as 0. With a negative
        /// amount, a result above 255 makes Color.FromArgb throw.
        /// </summary>
        private static int min(int val)
        {
            if (val >= 0)
                return val;
            else
                return 0;
        }
        
        public static void setAlpha(Bitmap bmp, int alpha)
        {
            Color c;
            for (int i = 0; i < bmp.Width; i++)
            {
                for (int j = 0; j < bmp.Height; j++)
                {
                    c = bmp.GetPixel(i, j);

                    // Fully transparent pixels are skipped.
                    if (c.A > 0)
                    {
                        bmp.SetPixel(i, j, Color.FromArgb(min(c.A - alpha), (int)c.R, (int)c.G, (int)c.B));
                    }
                }
            }
        }

        public static Bitmap returnAlpha(Bitmap bmp, int alpha)
        {
            Color c;
            // Pixels are read from bmp and written to this copy, so the source bitmap stays
            // unchanged.
            Bitmap rst = new Bitmap(bmp);

            for (int i = 0; i < bmp.Width; i++)
            {
                for (int j = 0; j < bmp.Height; j++)
                {
                    c = bmp.GetPixel(i, j);

                    if (c.A > 0)
                    {
                        rst.SetPixel(i, j,Color.FromArgb( min(c.A - alpha) , (int)c.R, (int) c.G, (int) c.B));
                    }
                }
            }

            return rst;
        }
    }
}
