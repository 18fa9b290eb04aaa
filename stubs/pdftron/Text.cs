// A stand-in for the PDFNet SDK's text classes (pdftron.PDF.TextExtractor, ContentReplacer): only the members part 009 calls.
// Words and their boxes come from PdfPig; the replacer rewrites the page's content stream with PDFsharp's content parser.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using pdftron.Common;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;

namespace pdftron.PDF
{
    public class TextExtractor : IDisposable
    {
        private List<Line> _lines = new List<Line>();

        /// <summary>Reads the words of the page and groups them into lines, from the top of the page down.</summary>
        public void Begin(Page page)
        {
            _lines = new List<Line>();
            byte[] bytes = page.Doc.GetBytes();
            var words = new List<Word>();
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(bytes))
            {
                foreach (var w in pdf.GetPage(page.GetIndex()).GetWords())
                {
                    if (string.IsNullOrWhiteSpace(w.Text)) continue;
                    var l = w.Letters[0];
                    string font = l.FontName ?? string.Empty;
                    int plus = font.IndexOf('+');
                    if (plus == 6) font = font.Substring(7);
                    var b = w.BoundingBox;
                    words.Add(new Word(w.Text, new Rect(b.Left, b.Bottom, b.Right, b.Top), l.StartBaseLine.Y, new Style(font, l.PointSize)));
                }
            }
            foreach (var w in words.OrderByDescending(w => w.Baseline).ThenBy(w => w.Box.x1))
            {
                Line line = _lines.LastOrDefault();
                if (line == null || Math.Abs(line.Baseline - w.Baseline) > Math.Max(1, w.Style.Size * 0.3))
                    _lines.Add(line = new Line(this, _lines.Count, w.Baseline));
                line.Words.Add(w);
            }
            foreach (var line in _lines)
            {
                line.Words.Sort((a, b) => a.Box.x1.CompareTo(b.Box.x1));
                for (int i = 0; i < line.Words.Count; i++) { line.Words[i].Line = line; line.Words[i].Index = i; }
            }
        }

        /// <summary>
        /// The dehyphen flag is ignored: words are joined with spaces and lines with newlines,
        /// while the SDK joins words split by a hyphen at a line end when it is true.
        /// </summary>
        public string GetAsText(bool dehyphen)
            => string.Join("\n", _lines.Select(l => string.Join(" ", l.Words.Select(w => w.GetString()))));

        public Line GetFirstLine() => new Line(this, _lines.Count > 0 ? 0 : -1, 0);

        private Line At(int index) => index >= 0 && index < _lines.Count ? _lines[index] : new Line(this, -1, 0);

        public void Dispose() { }

        public class Style
        {
            internal readonly string Font;
            internal readonly double Size;
            internal Style(string font, double size) { Font = font; Size = size; }
            public string GetFontName() => Font;
            public double GetFontSize() => Size;
        }

        public class Line
        {
            private readonly TextExtractor _owner;
            private readonly int _index;
            internal readonly double Baseline;
            internal readonly List<Word> Words = new List<Word>();

            internal Line(TextExtractor owner, int index, double baseline) { _owner = owner; _index = index; Baseline = baseline; }

            private Line Self => _owner.At(_index);
            public bool IsValid() => _index >= 0;
            public Line GetNextLine() => _owner.At(_index + 1);
            public int GetNumWords() => Self.Words.Count;
            public Style GetStyle() => Self.Words.Count > 0 ? Self.Words[0].Style : null;
            public Word GetFirstWord() => Self.Words.Count > 0 ? Self.Words[0] : new Word(null, null, 0, null);

            public Rect GetBBox()
            {
                var w = Self.Words;
                if (w.Count == 0) return new Rect();
                return new Rect(w.Min(x => x.Box.x1), w.Min(x => x.Box.y1), w.Max(x => x.Box.x2), w.Max(x => x.Box.y2));
            }
        }

        public class Word
        {
            private readonly string _text;
            internal readonly Rect Box;
            internal readonly double Baseline;
            internal readonly Style Style;
            internal Line Line;
            internal int Index;

            internal Word(string text, Rect box, double baseline, Style style) { _text = text; Box = box; Baseline = baseline; Style = style; }

            public bool IsValid() => _text != null;
            public string GetString() => _text;
            public Rect GetBBox() => Box.Copy();
            public Word GetNextWord()
                => Line != null && Index + 1 < Line.Words.Count ? Line.Words[Index + 1] : new Word(null, null, 0, null);
        }
    }

    /// <summary>
    /// Replaces the text shown inside given areas of a page: each glyph shown inside an area is turned into a move of the
    /// same width (so the rest of the line keeps its place), then the replacement is written in the area.
    /// </summary>
    public class ContentReplacer : IDisposable
    {
        private readonly List<KeyValuePair<Rect, string>> _texts = new List<KeyValuePair<Rect, string>>();

        public void AddText(Rect region, string replacement) => _texts.Add(new KeyValuePair<Rect, string>(region.Copy(), replacement));

        public void Process(Page page)
        {
            page.Doc.Touch();
            var native = page.Native;
            CSequence content = ContentReader.ReadContent(native);
            var sizes = new List<double>();
            var fonts = new TextState(native);
            Walk(content, fonts, new XMatrix(), sizes);
            native.Contents.Elements.Clear();
            var rewritten = native.Contents.AppendContent();
            if (rewritten.Stream == null) rewritten.CreateStream(content.ToContent());
            else rewritten.Stream.Value = content.ToContent();

            double size = sizes.Count > 0 ? sizes[0] : 10;
            var font = Font.CreateTrueTypeFont(null, new System.Drawing.Font("Arial", 1f), true, true);
            double height = native.Height.Point;
            using (var gfx = XGraphics.FromPdfPage(native, XGraphicsPdfPageOptions.Append))
                foreach (var t in _texts)
                    if (!string.IsNullOrEmpty(t.Value))
                        gfx.DrawString(t.Value, font.At(size), XBrushes.Black, Math.Min(t.Key.x1, t.Key.x2), height - Math.Min(t.Key.y1, t.Key.y2) - 0.25 * size, XStringFormats.BaseLineLeft);
        }

        private class TextState
        {
            internal readonly PdfDictionary Fonts;
            internal PdfDictionary Font;
            internal double Size = 10, CharSpace, WordSpace, Scale = 1, Leading;
            internal XMatrix Tm, Tlm;
            internal TextState(PdfPage page) { Fonts = page.Resources.Elements.GetDictionary("/Font"); }

            internal bool Composite => Font?.Elements.GetName("/Subtype") == "/Type0";

            /// <summary>Glyph width in thousandths of the font size: /Widths of simple fonts, /W and /DW of composite ones.</summary>
            internal double GlyphWidth(int code)
            {
                if (Font == null) return 500;
                if (!Composite)
                {
                    var widths = Font.Elements.GetArray("/Widths");
                    int first = Font.Elements.GetInteger("/FirstChar");
                    return widths != null && code - first >= 0 && code - first < widths.Elements.Count ? widths.Elements.GetReal(code - first) : 500;
                }
                var cid = Font.Elements.GetArray("/DescendantFonts")?.Elements.GetDictionary(0);
                var w = cid?.Elements.GetArray("/W");
                double dw = cid != null && cid.Elements.ContainsKey("/DW") ? cid.Elements.GetReal("/DW") : 1000;
                if (w == null) return dw;
                for (int i = 0; i + 1 < w.Elements.Count;)
                {
                    int c1 = w.Elements.GetInteger(i);
                    var next = w.Elements[i + 1];
                    if (next is PdfSharp.Pdf.Advanced.PdfReference reference) next = reference.Value;
                    if (next is PdfArray list)
                    {
                        if (code >= c1 && code < c1 + list.Elements.Count) return list.Elements.GetReal(code - c1);
                        i += 2;
                    }
                    else
                    {
                        int c2 = w.Elements.GetInteger(i + 1);
                        if (code >= c1 && code <= c2) return w.Elements.GetReal(i + 2);
                        i += 3;
                    }
                }
                return dw;
            }
        }

        private void Walk(CSequence seq, TextState ts, XMatrix ctm, List<double> sizes)
        {
            var stack = new Stack<XMatrix>();
            for (int i = 0; i < seq.Count; i++)
            {
                if (seq[i] is CSequence inner) { Walk(inner, ts, ctm, sizes); continue; }
                if (!(seq[i] is COperator op)) continue;
                var o = op.Operands;
                switch (op.OpCode.Name)
                {
                    case "q": stack.Push(ctm); break;
                    case "Q": if (stack.Count > 0) ctm = stack.Pop(); break;
                    case "cm": ctm = Mult(Matrix(o, 0), ctm); break;
                    case "BT": ts.Tm = ts.Tlm = new XMatrix(); break;
                    case "Tf":
                        ts.Font = ts.Fonts?.Elements.GetDictionary(((CName)o[0]).Name);
                        ts.Size = Num(o[1]);
                        break;
                    case "Tc": ts.CharSpace = Num(o[0]); break;
                    case "Tw": ts.WordSpace = Num(o[0]); break;
                    case "Tz": ts.Scale = Num(o[0]) / 100; break;
                    case "TL": ts.Leading = Num(o[0]); break;
                    case "Tm": ts.Tm = ts.Tlm = Matrix(o, 0); break;
                    case "Td": ts.Tm = ts.Tlm = Mult(new XMatrix(1, 0, 0, 1, Num(o[0]), Num(o[1])), ts.Tlm); break;
                    case "TD": ts.Leading = -Num(o[1]); goto case "Td";
                    case "T*": ts.Tm = ts.Tlm = Mult(new XMatrix(1, 0, 0, 1, 0, -ts.Leading), ts.Tlm); break;
                    case "'": case "\"": case "Tj": case "TJ":
                        if (op.OpCode.Name != "Tj" && op.OpCode.Name != "TJ")
                            ts.Tm = ts.Tlm = Mult(new XMatrix(1, 0, 0, 1, 0, -ts.Leading), ts.Tlm);
                        var shown = new CArray();
                        bool removed = false;
                        foreach (var item in o)
                        {
                            if (item is CString str)
                                removed |= Show(str, ts, ctm, shown, sizes);
                            else if (item is CArray array)
                                foreach (var e in array)
                                {
                                    if (e is CString es) removed |= Show(es, ts, ctm, shown, sizes);
                                    else
                                    {
                                        shown.Add(e);
                                        ts.Tm = Mult(new XMatrix(1, 0, 0, 1, -Num(e) / 1000 * ts.Size * ts.Scale, 0), ts.Tm);
                                    }
                                }
                        }
                        if (removed)
                        {
                            var tj = OpCodes.OperatorFromName("TJ");
                            tj.Operands.Add(shown);
                            if (op.OpCode.Name == "Tj" || op.OpCode.Name == "TJ")
                                seq[i] = tj;
                            else
                            {
                                var both = new CSequence();
                                both.Add(OpCodes.OperatorFromName("T*"));
                                both.Add(tj);
                                seq[i] = both;
                            }
                        }
                        break;
                }
            }
        }

        private static double Num(CObject o) => o is CInteger i ? i.Value : o is CReal r ? r.Value : 0;
        private static XMatrix Matrix(CSequence o, int at) => new XMatrix(Num(o[at]), Num(o[at + 1]), Num(o[at + 2]), Num(o[at + 3]), Num(o[at + 4]), Num(o[at + 5]));
        private static XMatrix Mult(XMatrix a, XMatrix b) { a.Multiply(b, XMatrixOrder.Append); return a; }

        /// <summary>A glyph is in an area when its middle is within the area's width and a third of its height overlaps it.</summary>
        private static bool Covers(Rect area, double x, double bottom, double top)
        {
            double overlap = Math.Min(top, Math.Max(area.y1, area.y2)) - Math.Max(bottom, Math.Min(area.y1, area.y2));
            return x >= Math.Min(area.x1, area.x2) && x <= Math.Max(area.x1, area.x2) && overlap >= (top - bottom) / 3;
        }

        /// <summary>
        /// Shows the string glyph by glyph: glyphs whose origin lies in an area become a move of their width in the
        /// rebuilt array, the others are kept. True when a glyph was taken out.
        /// </summary>
        private bool Show(CString str, TextState ts, XMatrix ctm, CArray shown, List<double> sizes)
        {
            bool removed = false;
            var kept = new StringBuilder();
            double gap = 0;
            int step = ts.Composite ? 2 : 1;
            string value = str.Value ?? string.Empty;
            for (int i = 0; i + step - 1 < value.Length; i += step)
            {
                int code = ts.Composite ? (value[i] << 8) | value[i + 1] : value[i];
                double advance = (ts.GlyphWidth(code) / 1000 * ts.Size + ts.CharSpace + (code == 32 && !ts.Composite ? ts.WordSpace : 0)) * ts.Scale;
                XMatrix trm = Mult(ts.Tm, ctm);
                double height = ts.Size * Math.Sqrt(trm.M21 * trm.M21 + trm.M22 * trm.M22);
                double centre = trm.OffsetX + advance * Math.Sqrt(trm.M11 * trm.M11 + trm.M12 * trm.M12) / 2;
                if (_texts.Any(t => Covers(t.Key, centre, trm.OffsetY - 0.2 * height, trm.OffsetY + 0.8 * height)))
                {
                    if (!removed) sizes.Add(ts.Size * Math.Sqrt(trm.M21 * trm.M21 + trm.M22 * trm.M22));
                    removed = true;
                    if (kept.Length > 0) { shown.Add(new CString { Value = kept.ToString(), CStringType = str.CStringType }); kept.Clear(); }
                    gap += advance;
                }
                else
                {
                    if (gap != 0) { shown.Add(new CReal { Value = -gap * 1000 / (ts.Size == 0 ? 1 : ts.Size) / ts.Scale }); gap = 0; }
                    kept.Append(value, i, step);
                }
                ts.Tm = Mult(new XMatrix(1, 0, 0, 1, advance, 0), ts.Tm);
            }
            if (kept.Length > 0) shown.Add(new CString { Value = kept.ToString(), CStringType = str.CStringType });
            if (gap != 0) shown.Add(new CReal { Value = -gap * 1000 / (ts.Size == 0 ? 1 : ts.Size) / ts.Scale });
            return removed;
        }

        public void Dispose() { }
    }
}
