// A stand-in for the PDFNet SDK's rasterizer (pdftron.PDF.PDFDraw, PDFRasterizer): only the members part 009 calls.
// Pages are rendered by poppler's pdftoppm (Debian package poppler-utils).
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using pdftron.Common;

namespace pdftron.PDF
{
    public class PDFRasterizer
    {
        public enum Type { e_BuiltIn, e_Splash, e_GDIPlus, e_Direct2D }
    }

    public class PDFDraw : IDisposable
    {
        private double _dpi = 92;
        private Page.Box _box = Page.Box.e_crop;
        private bool _print;

        public PDFDraw() { }
        public PDFDraw(double dpi) { _dpi = dpi; }

        public void SetDPI(double dpi) => _dpi = dpi;
        public void SetPageBox(Page.Box box) => _box = box;
        /// <summary>
        /// Ignored: pdftoppm always renders, while the SDK picks its rasterizer by this value.
        /// </summary>
        public void SetRasterizerType(PDFRasterizer.Type type) { }
        /// <summary>
        /// Stored but never read, so the output ignores it, while the SDK then renders in print
        /// mode.
        /// </summary>
        public void SetPrintMode(bool print) => _print = print;

        /// <summary>The page as a bitmap at the set resolution, of its crop box or of its media box.</summary>
        public Bitmap GetBitmap(Page page)
        {
            int number = page.GetIndex();
            byte[] bytes = page.Doc.GetBytes();
            number = page.GetIndex();
            string dir = Path.Combine(Path.GetTempPath(), "pdfdraw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string pdf = Path.Combine(dir, "page.pdf");
                File.WriteAllBytes(pdf, bytes);
                // Any box but the media box renders as the crop box, while the SDK rasterizes
                // whichever box was set.
                string args = string.Format(CultureInfo.InvariantCulture, "-f {0} -l {0} -r {1} {2}-singlefile -png \"{3}\" \"{4}\"",
                    number, _dpi, _box == Page.Box.e_media ? "" : "-cropbox ", pdf, Path.Combine(dir, "page"));
                var psi = new ProcessStartInfo("pdftoppm", args) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true };
                string error;
                try
                {
                    using (var p = Process.Start(psi))
                    {
                        error = p.StandardError.ReadToEnd();
                        p.WaitForExit();
                    }
                }
                catch (Exception ex) { throw new PDFNetException("Rendu impossible (pdftoppm, paquet poppler-utils) : " + ex.Message, ex); }
                string png = Path.Combine(dir, "page.png");
                if (!File.Exists(png)) throw new PDFNetException("Rendu impossible de la page " + number + " : " + error);
                using (var ms = new MemoryStream(File.ReadAllBytes(png)))
                using (var img = new Bitmap(ms))
                {
                    var bmp = new Bitmap(img);
                    bmp.SetResolution((float)_dpi, (float)_dpi);
                    return bmp;
                }
            }
            finally
            {
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }

        /// <summary>Draws the page into the rectangle (in points) of the graphics, whatever its page unit.</summary>
        public void DrawInRect(Page page, Graphics g, Rect rect)
        {
            using (Bitmap bmp = GetBitmap(page))
            {
                var unit = g.PageUnit;
                g.PageUnit = GraphicsUnit.Point;
                g.DrawImage(bmp, new RectangleF((float)Math.Min(rect.x1, rect.x2), (float)Math.Min(rect.y1, rect.y2), (float)rect.Width(), (float)rect.Height()));
                g.PageUnit = unit;
            }
        }

        public void Dispose() { }
    }
}
