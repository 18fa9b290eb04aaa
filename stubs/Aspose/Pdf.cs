// A stand-in for Aspose.Pdf (documents, pages, text fragments and stamps, JPEG rendering): pages are kept as
// references to the PDF they come from and written with PDFsharp on Save; pages are rendered by poppler's pdftoppm.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Aspose.Layout;
using Aspose.Pdf.Text;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Aspose.Pdf
{
    public enum HorizontalAlignment { None, Left, Center, Right, Justify }

    public enum VerticalAlignment { None, Top, Center, Bottom }

    public sealed class Color
    {
        internal readonly XColor Value;

        private Color(XColor value)
        {
            Value = value;
        }

        public static Color FromRgb(System.Drawing.Color color) => new Color(TextFlow.ToXColor(color));

        public static Color Black => new Color(XColors.Black);
    }

    /// <summary>A PDF document: its pages, read from a file or stream, or added blank.</summary>
    public class Document : IDisposable
    {
        public Document()
        {
            Pages = new PageCollection(this);
        }

        public Document(string filename) : this(File.ReadAllBytes(filename))
        {
        }

        public Document(Stream input) : this(ReadAll(input))
        {
        }

        private Document(byte[] bytes) : this()
        {
            var source = new Source(bytes);
            for (int i = 0; i < source.Pdf.PageCount; i++)
                Pages.Add(new Page(source, i));
        }

        public PageCollection Pages { get; private set; }

        public void Save(string outputFileName)
        {
            using (var stream = new FileStream(outputFileName, FileMode.Create))
                Save(stream);
        }

        public void Save(Stream output)
        {
            var pdf = new PdfDocument();
            foreach (Page page in Pages) page.WriteTo(pdf);
            pdf.Save(output, false);
        }

        /// <summary>
        /// Dispose does nothing in this stub, while an Aspose.Pdf Document releases the resources
        /// it holds when it is disposed.
        /// </summary>
        public void Dispose()
        {
        }

        private static byte[] ReadAll(Stream input)
        {
            using (var copy = new MemoryStream())
            {
                input.CopyTo(copy);
                return copy.ToArray();
            }
        }

        internal sealed class Source
        {
            internal readonly PdfDocument Pdf;

            internal Source(byte[] bytes)
            {
                Pdf = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import);
            }
        }
    }

    /// <summary>The pages of a document, numbered from 1.</summary>
    public class PageCollection : IEnumerable<Page>
    {
        private readonly List<Page> _pages = new List<Page>();
        private readonly Document _document;

        internal PageCollection(Document document)
        {
            _document = document;
        }

        public int Count => _pages.Count;

        public Page this[int index] => _pages[index - 1];

        /// <summary>Adds a blank A4 page.</summary>
        public Page Add()
        {
            var page = new Page(null, -1);
            _pages.Add(page);
            return page;
        }

        /// <summary>Adds (a copy of) a page of this or another document.</summary>
        public Page Add(Page page)
        {
            Page copy = page.Copy();
            _pages.Add(copy);
            return copy;
        }

        public void Add(PageCollection pages)
        {
            foreach (Page page in new List<Page>(pages._pages)) Add(page);
        }

        public IEnumerator<Page> GetEnumerator() => _pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Page
    {
        private readonly Document.Source _source;
        private readonly int _index;
        private readonly List<TextStamp> _stamps = new List<TextStamp>();

        internal Page(Document.Source source, int index)
        {
            _source = source;
            _index = index;
            Paragraphs = new Paragraphs();
        }

        public Paragraphs Paragraphs { get; private set; }

        public void AddStamp(TextStamp stamp)
        {
            _stamps.Add(stamp.Copy());
        }

        internal Page Copy()
        {
            var copy = new Page(_source, _index);
            copy._stamps.AddRange(_stamps);
            foreach (BaseParagraph paragraph in Paragraphs) copy.Paragraphs.Add(paragraph);
            return copy;
        }

        internal PdfPage WriteTo(PdfDocument pdf)
        {
            PdfPage page;
            if (_source == null)
            {
                page = pdf.AddPage();
                page.Width = XUnit.FromPoint(TextFlow.PageWidth);
                page.Height = XUnit.FromPoint(TextFlow.PageHeight);
            }
            else page = pdf.AddPage(_source.Pdf.Pages[_index]);

            foreach (TextStamp stamp in _stamps.FindAll(s => s.Background)) stamp.Draw(page);
            // Paragraphs are drawn from a fixed top offset of 72 points and are never carried onto
            // a new page, so text that runs past the bottom is lost in this stub. Aspose.Pdf flows
            // overflowing paragraphs onto further pages.
            if (Paragraphs.Count > 0)
                using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                {
                    double y = 72;
                    foreach (TextFragment fragment in Paragraphs)
                        y = fragment.Draw(gfx, page, y);
                }
            foreach (TextStamp stamp in _stamps.FindAll(s => !s.Background)) stamp.Draw(page);
            return page;
        }
    }

    public abstract class BaseParagraph
    {
    }

    public class Paragraphs : IEnumerable<BaseParagraph>
    {
        private readonly List<BaseParagraph> _items = new List<BaseParagraph>();

        public int Count => _items.Count;

        public BaseParagraph this[int index] => _items[index - 1];

        public void Add(BaseParagraph paragraph) => _items.Add(paragraph);

        public IEnumerator<BaseParagraph> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A text drawn on a page, centred or at XIndent/YIndent (from the bottom left), rotated by RotateAngle.</summary>
    public class TextStamp
    {
        public TextStamp(string value)
        {
            Value = value;
            TextState = new TextState();
        }

        public string Value { get; set; }
        public bool Background { get; set; }
        public double XIndent { get; set; }
        public double YIndent { get; set; }
        public double RotateAngle { get; set; }
        public TextState TextState { get; private set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }

        internal TextStamp Copy()
        {
            var copy = (TextStamp)MemberwiseClone();
            copy.TextState = TextState.Copy();
            return copy;
        }

        internal void Draw(PdfPage page)
        {
            double width = page.Width.Point, height = page.Height.Point;
            double dx = HorizontalAlignment == HorizontalAlignment.Center ? 0 : XIndent - width / 2;
            double dy = VerticalAlignment == VerticalAlignment.Center ? 0 : height / 2 - YIndent;
            TextFlow.Stamp(page, Value, TextState.Font?.FontName, TextState.FontSize, TextState.ForegroundColor?.Value ?? XColors.Black, RotateAngle, Background, dx, dy);
        }
    }
}

namespace Aspose.Pdf.Text
{
    public enum FontStyles { Regular = 0, Bold = 1, Italic = 2 }

    public class Font
    {
        internal Font(string name)
        {
            FontName = name;
        }

        public string FontName { get; private set; }
    }

    public static class FontRepository
    {
        /// <summary>
        /// Any name is accepted and returned as a font in this stub, even one that is not
        /// installed. Aspose.Pdf throws a FontNotFoundException when it cannot find the font.
        /// </summary>
        public static Font FindFont(string fontName) => new Font(fontName);
    }

    public class TextState
    {
        public Font Font { get; set; }
        public float FontSize { get; set; } = 12;
        public FontStyles FontStyle { get; set; }
        public Aspose.Pdf.Color ForegroundColor { get; set; }

        internal TextState Copy() => (TextState)MemberwiseClone();
    }

    /// <summary>A text paragraph of a page, written from the top margin down, wrapped to the page width.</summary>
    public class TextFragment : Aspose.Pdf.BaseParagraph
    {
        public TextFragment(string text)
        {
            Text = text;
            TextState = new TextState();
        }

        public string Text { get; set; }
        public TextState TextState { get; private set; }

        internal double Draw(XGraphics gfx, PdfPage page, double y)
        {
            FontFiles.Install();
            XFontStyleEx style = TextState.FontStyle == FontStyles.Bold ? XFontStyleEx.Bold : TextState.FontStyle == FontStyles.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular;
            var font = new XFont(TextState.Font?.FontName ?? "Arial", TextState.FontSize > 0 ? TextState.FontSize : 12, style);
            var brush = new XSolidBrush(TextState.ForegroundColor?.Value ?? XColors.Black);
            double width = page.Width.Point - 144;
            foreach (string paragraph in (Text ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && gfx.MeasureString(candidate, font).Width > width)
                    {
                        gfx.DrawString(line, font, brush, 72, y + font.GetHeight() * 0.8);
                        y += font.GetHeight();
                        line = word;
                    }
                    else line = candidate;
                }
                gfx.DrawString(line, font, brush, 72, y + font.GetHeight() * 0.8);
                y += font.GetHeight();
            }
            return y;
        }
    }
}

namespace Aspose.Pdf.Devices
{
    public class Resolution
    {
        public Resolution(int value)
        {
            X = Y = value;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
    }

    /// <summary>Renders a page to JPEG with poppler's pdftoppm (Debian package poppler-utils).</summary>
    public class JpegDevice
    {
        private readonly Resolution _resolution;
        private readonly int _quality;

        public JpegDevice(Resolution resolution, int quality)
        {
            _resolution = resolution;
            _quality = quality;
        }

        public void Process(Page page, Stream output)
        {
            string dir = Path.Combine(Path.GetTempPath(), "aspose-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var single = new Document();
                single.Pages.Add(page);
                string pdf = Path.Combine(dir, "page.pdf");
                single.Save(pdf);
                var psi = new ProcessStartInfo("pdftoppm", "-jpeg -jpegopt quality=" + _quality + " -r " + _resolution.X + " -singlefile \"" + pdf + "\" \"" + Path.Combine(dir, "page") + "\"")
                { UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true };
                string error;
                using (var p = System.Diagnostics.Process.Start(psi))
                {
                    error = p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }
                string jpeg = Path.Combine(dir, "page.jpg");
                if (!File.Exists(jpeg)) throw new InvalidOperationException("Page rendering failed (pdftoppm): " + error);
                byte[] bytes = File.ReadAllBytes(jpeg);
                output.Write(bytes, 0, bytes.Length);
            }
            finally
            {
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }
    }
}
