// A stand-in for the PDFNet SDK's page-content classes (pdftron.PDF.ElementBuilder, ElementWriter, ElementReader, Element,
// GState, ColorPt, ColorSpace, Font, Image): only the members part 009 calls. Text and images are drawn on the page with
// PDFsharp's XGraphics (fonts embedded); the reader lists the words and images that PdfPig finds on a page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using pdftron.Common;
using pdftron.SDF;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace pdftron.PDF
{
    public class ColorPt
    {
        public double R, G, B;
        public ColorPt(double r, double g, double b) { R = r; G = g; B = b; }
    }

    public class ColorSpace
    {
        private ColorSpace() { }
        public static ColorSpace CreateDeviceRGB() => new ColorSpace();
    }

    public class GState
    {
        public enum BlendMode { e_bl_normal, e_bl_multiply, e_bl_screen, e_bl_overlay, e_bl_darken, e_bl_lighten }

        internal double Leading;
        internal ColorPt FillColor = new ColorPt(0, 0, 0);
        internal BlendMode Blend = BlendMode.e_bl_normal;

        public void SetLeading(double leading) => Leading = leading;
        /// <summary>
        /// The colour space is dropped here, and fill colours are always written as RGB. PDFNet
        /// instead sets the fill colour space of the graphics state.
        /// </summary>
        public void SetFillColorSpace(ColorSpace cs) { }
        public void SetFillColor(ColorPt color) => FillColor = color;
        /// <summary>
        /// Only WriteForm reads this mode, and only multiply is acted on. Text, images and paths
        /// written on a page ignore it, whereas PDFNet applies the blend mode to page content too.
        /// </summary>
        public void SetBlendMode(BlendMode mode) => Blend = mode;
    }

    /// <summary>A TrueType font, embedded by PDFsharp when text is written with it.</summary>
    public class Font
    {
        internal string Family;
        private readonly Dictionary<double, XFont> _sizes = new Dictionary<double, XFont>();
        private static XGraphics _measure;

        private Font(string family) { Family = family; }

        /// <summary>
        /// This stub ignores the document, embed and subset arguments, and PDFsharp decides how the
        /// font is embedded. PDFNet honours the embed and subset flags.
        /// </summary>
        public static Font CreateTrueTypeFont(SDFDoc doc, System.Drawing.Font font, bool embed, bool subset)
        {
            FontFiles.Install();
            return new Font(font.Name);
        }

        public static Font CreateTrueTypeFont(SDFDoc doc, string fontPath, bool embed, bool subset)
        {
            FontFiles.Install();
            if (!File.Exists(fontPath))
                throw new PDFNetException("Fichier de police introuvable : " + fontPath);
            return new Font(FontFiles.FilePrefix + fontPath);
        }

        internal XFont At(double size)
        {
            if (size <= 0) size = 1;
            if (!_sizes.TryGetValue(size, out XFont x))
                _sizes[size] = x = new XFont(Family, size);
            return x;
        }

        internal double Width(string text, double size)
        {
            lock (typeof(Font))
            {
                if (_measure == null) _measure = XGraphics.CreateMeasureContext(new XSize(10000, 10000), XGraphicsUnit.Point, XPageDirection.Downwards);
                return _measure.MeasureString(text, At(size)).Width;
            }
        }
    }

    /// <summary>An image file (PNG, JPEG, BMP...) read by PDFsharp.</summary>
    public class Image
    {
        internal XImage Native;
        private Image(XImage native) { Native = native; }

        public static Image Create(SDFDoc doc, string path)
        {
            try { return new Image(XImage.FromStream(new MemoryStream(File.ReadAllBytes(path)))); }
            catch (Exception ex) { throw new PDFNetException("Image illisible : " + path, ex); }
        }

        public static Image Create(SDFDoc doc, byte[] data)
        {
            try { return new Image(XImage.FromStream(new MemoryStream(data))); }
            catch (Exception ex) { throw new PDFNetException("Image illisible", ex); }
        }

        public int GetImageWidth() => Native.PixelWidth;
        public int GetImageHeight() => Native.PixelHeight;
    }

    public class Element
    {
        public enum Type { e_null, e_path, e_text_begin, e_text, e_text_new_line, e_text_end, e_image, e_inline_image, e_shading, e_form, e_group_begin, e_group_end, e_marked_content_begin, e_marked_content_end, e_marked_content_point }

        internal Type Kind;
        internal ElementBuilder Builder;
        internal string Text;
        internal Font Font;
        internal double Size;
        internal Matrix2D TextMatrix = new Matrix2D();
        internal double Advance;            // set by the writer: where the run was placed after the line start
        internal Matrix2D Ctm = new Matrix2D();
        internal Image Image;
        internal Rect Box;                  // for read elements and paths
        internal bool Fill = true, Stroke;
        internal GState State;

        internal Element(Type kind, ElementBuilder builder)
        {
            Kind = kind;
            Builder = builder;
            State = builder?.State ?? new GState();
        }

        public new Type GetType() => Kind;
        public GState GetGState() => State;
        public Matrix2D GetCTM() => new Matrix2D(Ctm);
        public Matrix2D GetTextMatrix() => new Matrix2D(TextMatrix);

        public void SetTextMatrix(Matrix2D m)
        {
            TextMatrix = new Matrix2D(m);
            Advance = 0;
            if (Builder != null) Builder.Line = new Matrix2D(m);
        }

        public void SetTextMatrix(double a, double b, double c, double d, double h, double v) => SetTextMatrix(new Matrix2D(a, b, c, d, h, v));

        public void SetPathFill(bool fill) => Fill = fill;
        public void SetPathStroke(bool stroke) => Stroke = stroke;

        public double GetTextLength() => Kind == Type.e_text && Font != null ? Font.Width(Text ?? string.Empty, Size) : 0;

        public bool GetBBox(Rect r)
        {
            Rect b = Box;
            if (b == null && Kind == Type.e_text)
            {
                double x = TextMatrix.m_h + Advance, y = TextMatrix.m_v;
                b = new Rect(x, y - 0.22 * Size, x + GetTextLength(), y + 0.9 * Size);
            }
            else if (b == null && (Kind == Type.e_image || Kind == Type.e_inline_image))
            {
                double[] xs = new double[4], ys = new double[4];
                for (int i = 0; i < 4; i++) { xs[i] = i % 2; ys[i] = i / 2; Ctm.Mult(ref xs[i], ref ys[i]); }
                b = new Rect(xs.Min(), ys.Min(), xs.Max(), ys.Max());
            }
            if (b == null) return false;
            r.x1 = b.x1; r.y1 = b.y1; r.x2 = b.x2; r.y2 = b.y2;
            return true;
        }
    }

    public class ElementBuilder : IDisposable
    {
        internal GState State = new GState();
        internal Matrix2D Line = new Matrix2D();
        private Font _font;
        private double _size;

        public void Reset()
        {
            State = new GState();
            Line = new Matrix2D();
        }

        public Element CreateTextBegin(Font font, double size)
        {
            _font = font; _size = size;
            Line = new Matrix2D();
            return new Element(Element.Type.e_text_begin, this) { Font = font, Size = size, TextMatrix = new Matrix2D() };
        }

        public Element CreateTextRun(string text)
            => new Element(Element.Type.e_text, this) { Text = text, Font = _font, Size = _size, TextMatrix = new Matrix2D(Line) };

        public Element CreateTextNewLine()
        {
            Line.m_v -= State.Leading;
            return new Element(Element.Type.e_text_new_line, this);
        }

        public Element CreateTextEnd() => new Element(Element.Type.e_text_end, this);

        public Element CreateImage(Image img, double x, double y, double width, double height)
            => CreateImage(img, new Matrix2D(width, 0, 0, height, x, y));

        public Element CreateImage(Image img, Matrix2D mtx)
            => new Element(Element.Type.e_image, this) { Image = img, Ctm = new Matrix2D(mtx) };

        /// <summary>A rectangle path of origin (x, y) and the given size.</summary>
        public Element CreateRect(double x, double y, double width, double height)
            => new Element(Element.Type.e_path, this) { Box = new Rect(x, y, x + width, y + height) };

        public void Dispose() { }
    }

    /// <summary>Writes elements on a page (through XGraphics) or into a new form XObject.</summary>
    public class ElementWriter : IDisposable
    {
        private Page _page;
        private XGraphics _gfx;
        private double _height;
        private SDFDoc _formDoc;
        private StringBuilder _form;
        private bool _multiply;
        private Matrix2D _line;
        private double _x;

        public void Begin(Page page)
        {
            End();
            _page = page;
            _page.Doc.Touch();
            _height = page.Native.Height.Point;
            _line = null; _x = 0;
        }

        public void Begin(SDFDoc doc)
        {
            End();
            _formDoc = doc;
            _form = new StringBuilder();
            _multiply = false;
        }

        private XGraphics Gfx => _gfx ?? (_gfx = XGraphics.FromPdfPage(_page.Native, XGraphicsPdfPageOptions.Append));

        public void WriteElement(Element e)
        {
            if (_form != null) { WriteForm(e); return; }
            if (_page == null) throw new PDFNetException("ElementWriter.Begin n'a pas été appelé.");
            switch (e.Kind)
            {
                case Element.Type.e_text_begin:
                    _line = null; _x = 0;
                    break;
                case Element.Type.e_text_new_line:
                    _x = 0;
                    break;
                case Element.Type.e_text:
                    Matrix2D m = e.TextMatrix;
                    if (_line == null || _line.m_h != m.m_h || _line.m_v != m.m_v) { _line = new Matrix2D(m); _x = 0; }
                    e.Advance = _x;
                    double size = e.Size * (m.m_d != 0 ? Math.Abs(m.m_d) : 1);
                    Font font = e.Font ?? DefaultFont(e);
                    if (!string.IsNullOrEmpty(e.Text))
                        Gfx.DrawString(e.Text, font.At(size), Brush(e.State.FillColor), m.m_h + _x, _height - m.m_v, XStringFormats.BaseLineLeft);
                    _x += font.Width(e.Text ?? string.Empty, size);
                    break;
                case Element.Type.e_image:
                case Element.Type.e_inline_image:
                    WritePlacedElement(e);
                    break;
                case Element.Type.e_path:
                    Rect b = e.Box;
                    var rect = new XRect(Math.Min(b.x1, b.x2), _height - Math.Max(b.y1, b.y2), b.Width(), b.Height());
                    if (e.Fill) Gfx.DrawRectangle(Brush(e.State.FillColor), rect);
                    if (e.Stroke) Gfx.DrawRectangle(XPens.Black, rect);
                    break;
            }
        }

        private Font _default;
        private Font DefaultFont(Element e)
            => _default ?? (_default = Font.CreateTrueTypeFont(null, new System.Drawing.Font("Arial", 1f), true, true));

        private static XBrush Brush(ColorPt c)
            => new XSolidBrush(XColor.FromArgb((int)(c.R * 255), (int)(c.G * 255), (int)(c.B * 255)));

        /// <summary>Draws an image over the unit square mapped by its matrix in page space.</summary>
        public void WritePlacedElement(Element e)
        {
            if (e.Image == null) { WriteElement(e); return; }
            Matrix2D m = e.Ctm;
            var gfx = Gfx;
            var state = gfx.Save();
            gfx.MultiplyTransform(new XMatrix(m.m_a, -m.m_b, -m.m_c, m.m_d, m.m_c + m.m_h, _height - m.m_d - m.m_v));
            gfx.DrawImage(e.Image.Native, 0, 0, 1, 1);
            gfx.Restore(state);
        }

        private void WriteForm(Element e)
        {
            // In form mode, only path elements reach the form here, and text and images are
            // silently dropped. PDFNet's writer puts every element into the form.
            if (e.Kind != Element.Type.e_path) return;
            Rect b = e.Box;
            ColorPt c = e.State.FillColor;
            if (e.State.Blend == GState.BlendMode.e_bl_multiply) { _multiply = true; _form.Append("/GS0 gs "); }
            _form.Append(Annot.N(c.R) + " " + Annot.N(c.G) + " " + Annot.N(c.B) + " rg ");
            _form.Append(Annot.N(b.x1) + " " + Annot.N(b.y1) + " " + Annot.N(b.x2 - b.x1) + " " + Annot.N(b.y2 - b.y1) + " re ");
            _form.Append(e.Fill && e.Stroke ? "B\n" : e.Stroke ? "S\n" : "f\n");
        }

        /// <summary>
        /// Flush does nothing in this stub, whereas PDFNet writes out the pending content. Here,
        /// page content is only completed when End disposes the XGraphics.
        /// </summary>
        public void Flush() { }

        public Obj End()
        {
            Obj result = null;
            if (_form != null)
            {
                var native = _formDoc.Owner.Native;
                var form = new PdfDictionary(native);
                form.CreateStream(Encoding.ASCII.GetBytes(_form.ToString()));
                if (_multiply)
                {
                    var gs = new PdfDictionary(native);
                    gs.Elements.SetName("/BM", "/Multiply");
                    var ext = new PdfDictionary(native);
                    ext.Elements["/GS0"] = gs;
                    var res = new PdfDictionary(native);
                    res.Elements["/ExtGState"] = ext;
                    form.Elements["/Resources"] = res;
                }
                form.Elements.SetName("/Type", "/XObject");
                native.Internals.AddObject(form);
                result = new Obj(form);
                _form = null;
            }
            _gfx?.Dispose();
            _gfx = null;
            _page = null;
            return result;
        }

        public void Dispose() => End();
    }

    /// <summary>Lists the words (as text elements) and the images of a page, as PdfPig reads them.</summary>
    public class ElementReader : IDisposable
    {
        private Queue<Element> _elements = new Queue<Element>();

        /// <summary>
        /// Paths, text-object boundaries and form elements are never reported here, and text comes
        /// as whole words rather than the runs of the content stream. PDFNet's reader returns every
        /// element in content-stream order.
        /// </summary>
        public void Begin(Page page)
        {
            _elements = new Queue<Element>();
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(page.Doc.GetBytes()))
            {
                var p = pdf.GetPage(page.GetIndex());
                foreach (var w in p.GetWords())
                {
                    var l = w.Letters[0];
                    _elements.Enqueue(new Element(Element.Type.e_text, null)
                    {
                        Text = w.Text,
                        Size = l.PointSize,
                        TextMatrix = new Matrix2D(1, 0, 0, 1, l.StartBaseLine.X, l.StartBaseLine.Y),
                        Box = new Rect(w.BoundingBox.Left, w.BoundingBox.Bottom, w.BoundingBox.Right, w.BoundingBox.Top)
                    });
                }
                foreach (var img in p.GetImages())
                {
                    var b = img.Bounds;
                    _elements.Enqueue(new Element(Element.Type.e_image, null) { Ctm = new Matrix2D(b.Width, 0, 0, b.Height, b.Left, b.Bottom) });
                }
            }
        }

        public Element Next() => _elements.Count > 0 ? _elements.Dequeue() : null;

        /// <summary>PdfPig already lists what forms hold with the page, so a form has nothing more to open.</summary>
        public void FormBegin() { }

        public void End() { }
        public void Dispose() { }
    }
}
