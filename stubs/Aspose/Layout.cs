// A stand-in helper for Aspose.Words and Aspose.Pdf: fonts for PDFsharp (fontconfig's fc-match) and a simple text
// flow (word wrap, new page when full) used to write paragraphs, images and watermarks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Aspose.Layout
{
    internal class FontFiles : IFontResolver
    {
        private static readonly object _lock = new object();

        internal static void Install()
        {
            lock (_lock)
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FontFiles();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string path = Match(familyName + (isBold ? ":bold" : "") + (isItalic ? ":italic" : "") + ":fontformat=TrueType");
            return path == null ? null : new FontResolverInfo(path);
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);

        private static string Match(string pattern)
        {
            try
            {
                var psi = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + pattern + "\"") { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
                using (var p = Process.Start(psi))
                {
                    string file = p.StandardOutput.ReadToEnd().Trim();
                    p.WaitForExit();
                    if (File.Exists(file)) return file;
                }
            }
            catch (Exception) { }
            foreach (var dir in new[] { "/usr/share/fonts", @"C:\Windows\Fonts" })
                if (Directory.Exists(dir))
                    foreach (var f in Directory.GetFiles(dir, "*.ttf", SearchOption.AllDirectories))
                        return f;
            return null;
        }
    }

    /// <summary>Writes blocks of text and images down A4 pages between margins, starting a page when one is full.</summary>
    internal class TextFlow
    {
        internal const double PageWidth = 595, PageHeight = 842;
        private readonly PdfDocument _document;
        private XGraphics _gfx;
        private double _y;
        public double MarginLeft = 72, MarginRight = 72, MarginTop = 72, MarginBottom = 72;
        public readonly List<PdfPage> Pages = new List<PdfPage>();

        public TextFlow(PdfDocument document)
        {
            FontFiles.Install();
            _document = document;
        }

        public void NewPage()
        {
            _gfx?.Dispose();
            PdfPage page = _document.AddPage();
            page.Width = XUnit.FromPoint(PageWidth);
            page.Height = XUnit.FromPoint(PageHeight);
            Pages.Add(page);
            _gfx = XGraphics.FromPdfPage(page);
            _y = MarginTop;
        }

        public void Text(string text, string fontName, double size, XColor color, double leftIndent = 0, double rightIndent = 0, bool center = false)
        {
            if (_gfx == null) NewPage();
            var font = new XFont(string.IsNullOrEmpty(fontName) ? "Arial" : fontName, size <= 0 ? 12 : size, XFontStyleEx.Regular);
            var brush = new XSolidBrush(color);
            double left = MarginLeft + leftIndent, width = PageWidth - MarginRight - rightIndent - left;
            double lineHeight = font.GetHeight();
            foreach (string line in Wrap(text ?? "", font, width))
            {
                if (_y + lineHeight > PageHeight - MarginBottom) NewPage();
                double x = center ? left + (width - _gfx.MeasureString(line, font).Width) / 2 : left;
                _gfx.DrawString(line, font, brush, x, _y + font.GetHeight() * 0.8);
                _y += lineHeight;
            }
        }

        public void Image(string file)
        {
            if (_gfx == null) NewPage();
            using (XImage image = XImage.FromFile(file))
            {
                double width = Math.Min(image.PointWidth, PageWidth - MarginLeft - MarginRight);
                double height = image.PointHeight * width / image.PointWidth;
                double max = PageHeight - MarginTop - MarginBottom;
                if (height > max) { width *= max / height; height = max; }
                if (_y + height > PageHeight - MarginBottom) NewPage();
                _gfx.DrawImage(image, MarginLeft, _y, width, height);
                _y += height;
            }
        }

        public void Close()
        {
            _gfx?.Dispose();
            _gfx = null;
        }

        private IEnumerable<string> Wrap(string text, XFont font, double width)
        {
            foreach (string paragraph in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && _gfx.MeasureString(candidate, font).Width > width)
                    {
                        yield return line;
                        line = word;
                    }
                    else line = candidate;
                }
                yield return line;
            }
        }

        /// <summary>Draws a rotated text centred on a page, behind or over what it holds.</summary>
        public static void Stamp(PdfPage page, string text, string fontName, double size, XColor color, double angle, bool background, double dx = 0, double dy = 0)
        {
            FontFiles.Install();
            using (XGraphics gfx = XGraphics.FromPdfPage(page, background ? XGraphicsPdfPageOptions.Prepend : XGraphicsPdfPageOptions.Append))
            {
                var font = new XFont(string.IsNullOrEmpty(fontName) ? "Arial" : fontName, size <= 0 ? 12 : size, XFontStyleEx.Regular);
                var centre = new XPoint(page.Width.Point / 2 + dx, page.Height.Point / 2 + dy);
                gfx.RotateAtTransform(-angle, centre);
                XSize measure = gfx.MeasureString(text, font);
                gfx.DrawString(text, font, new XSolidBrush(color), centre.X - measure.Width / 2, centre.Y + measure.Height / 3);
            }
        }

        public static XColor ToXColor(System.Drawing.Color color) => XColor.FromArgb(color.A, color.R, color.G, color.B);
    }
}
