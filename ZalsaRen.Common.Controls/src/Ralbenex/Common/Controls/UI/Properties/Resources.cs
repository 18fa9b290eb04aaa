/*
 * Draws the controls' images in code, and each get draws a new Bitmap. The icon strip gives each
 * icon a coloured disc with a number. The button skins stack shaded frames vertically (btn2k7,
 * 24x88) or side by side (TaskBarButtonSkin, 144x24) on a magenta background. The left-bar
 * background is a vertical blue gradient, and the logo is text on a transparent background.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ralbenex.Common.Controls.UI.Properties
{
    /// <summary>
    /// The images of the controls, drawn in code: the shared 16x16 icon strip (magenta is the
    /// transparent colour; icon n is a round badge whose hue and mark follow n), the button
    /// skins (btn2k7: 4 states stacked; TaskBarButtonSkin: 6 states side by side), the left-bar
    /// background and the logo.
    /// </summary>
    internal static class Resources
    {
        internal const int IconCount = 120;

        internal static Bitmap ImageList
        {
            get
            {
                // One 16x16 cell per icon: 16 * 120 = 1920 pixels wide.
                Bitmap strip = new Bitmap(16 * IconCount, 16);
                using (Graphics g = Graphics.FromImage(strip))
                using (Font font = new Font(FontFamily.GenericSansSerif, 6f, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    // Magenta fills every pixel the icons leave, so it can serve as the strip's
                    // transparent key colour.
                    g.Clear(Color.FromArgb(255, 0, 255));
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    for (int i = 0; i < IconCount; i++)
                    {
                        // Steps of 37 degrees: icon 3 gets hue 111. 37 and 360 share no factor, so
                        // the 120 icons get 120 different hues.
                        Color c = FromHue((i * 37) % 360);
                        // A 13x13 disc inset one pixel in its cell.
                        Rectangle r = new Rectangle(i * 16 + 1, 1, 13, 13);
                        using (SolidBrush b = new SolidBrush(c))
                            g.FillEllipse(b, r);
                        // The outline halves each channel of the fill, so it is a darker shade of
                        // the same colour.
                        using (Pen p = new Pen(Color.FromArgb(c.R / 2, c.G / 2, c.B / 2)))
                            g.DrawEllipse(p, r);
                        // Only the last two digits are drawn, so icons 100 to 119 show 0 to 19.
                        g.DrawString((i % 100).ToString(), font, Brushes.White, i * 16 + 2, 4);
                    }
                }
                return strip;
            }
        }

        internal static Bitmap btn2k7
        {
            get { return Skin(24, 22, 4, true); }
        }

        internal static Bitmap TaskBarButtonSkin
        {
            get { return Skin(24, 24, 6, false); }
        }

        internal static Bitmap fondBarreGauche
        {
            get
            {
                Bitmap b = new Bitmap(64, 256);
                using (Graphics g = Graphics.FromImage(b))
                using (LinearGradientBrush br = new LinearGradientBrush(new Rectangle(0, 0, 64, 256), Color.FromArgb(230, 238, 250), Color.FromArgb(196, 214, 240), LinearGradientMode.Vertical))
                    g.FillRectangle(br, 0, 0, 64, 256);
                return b;
            }
        }

        internal static Bitmap logoRalbenex
        {
            get
            {
                Bitmap b = new Bitmap(120, 32);
                using (Graphics g = Graphics.FromImage(b))
                using (Font font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    g.Clear(Color.Transparent);
                    g.DrawString("Ralbenex", font, Brushes.SteelBlue, 4, 7);
                }
                return b;
            }
        }

        /// <summary>count frames of a rounded button, lighter to darker (normal, hot, pressed, ...).</summary>
        private static Bitmap Skin(int width, int height, int count, bool vertical)
        {
            // Frames are stacked downward when vertical, otherwise laid side by side.
            Bitmap b = vertical ? new Bitmap(width, height * count) : new Bitmap(width * count, height);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.FromArgb(255, 0, 255));
                for (int i = 0; i < count; i++)
                {
                    // One pixel is taken off each size so that DrawRectangle's outline stays
                    // inside the frame.
                    Rectangle r = vertical ? new Rectangle(0, i * height, width - 1, height - 1) : new Rectangle(i * width, 0, width - 1, height - 1);
                    // Each frame is darker than the one before. For example, frame 0 goes from
                    // (245,245,255) to (205,215,230), and frame 5 goes from (155,155,255) to
                    // (115,125,230).
                    int shade = 245 - i * 18;
                    using (LinearGradientBrush br = new LinearGradientBrush(r, Color.FromArgb(shade, shade, 255), Color.FromArgb(shade - 40, shade - 30, 230), LinearGradientMode.Vertical))
                        g.FillRectangle(br, r);
                    using (Pen p = new Pen(Color.FromArgb(110, 130, 170)))
                        g.DrawRectangle(p, r);
                }
            }
            return b;
        }

        /// <summary>
        /// An HSV-style colour with channels between 60 and 200. For hue 111: h=1.85, i=1, f=0.85,
        /// q=81, giving (81,200,60), a green.
        /// </summary>
        private static Color FromHue(int hue)
        {
            double h = hue / 60.0;
            int i = (int)Math.Floor(h) % 6;
            double f = h - Math.Floor(h);
            int v = 200, p = 60, q = (int)(200 - 140 * f), t = (int)(60 + 140 * f);
            switch (i)
            {
                case 0: return Color.FromArgb(v, t, p);
                case 1: return Color.FromArgb(q, v, p);
                case 2: return Color.FromArgb(p, v, t);
                case 3: return Color.FromArgb(p, q, v);
                case 4: return Color.FromArgb(t, p, v);
                default: return Color.FromArgb(v, p, q);
            }
        }
    }
}
