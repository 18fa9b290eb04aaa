// A stand-in for the PDFNet SDK's annotations (pdftron.PDF.Annot, pdftron.PDF.Annots.Link): only the members part 009 calls,
// written as plain annotation dictionaries of the PDFsharp document.
using System.Globalization;
using System.Text;
using pdftron.SDF;
using PdfSharp.Pdf;

namespace pdftron.PDF
{
    public class Annot
    {
        public enum Type { e_Text, e_Link, e_FreeText, e_Line, e_Square, e_Circle, e_Polygon, e_Polyline, e_Highlight, e_Underline, e_Squiggly, e_StrikeOut, e_Stamp }

        internal PDFDoc Doc;
        internal PdfDictionary Dict;

        internal Annot(PDFDoc doc, PdfDictionary dict) { Doc = doc; Dict = dict; }

        public static Annot Create(SDFDoc doc, Type type, Rect pos)
        {
            var dict = new PdfDictionary(doc.Owner.Native);
            dict.Elements.SetName("/Type", "/Annot");
            dict.Elements.SetName("/Subtype", "/" + type.ToString().Substring(2));
            var annot = new Annot(doc.Owner, dict);
            annot.SetRect(pos);
            return annot;
        }

        internal void SetRect(Rect r)
            => Dict.Elements["/Rect"] = new PdfArray(null, new PdfReal(System.Math.Min(r.x1, r.x2)), new PdfReal(System.Math.Min(r.y1, r.y2)),
                new PdfReal(System.Math.Max(r.x1, r.x2)), new PdfReal(System.Math.Max(r.y1, r.y2)));

        public bool IsValid() => Dict != null && Dict.Elements.ContainsKey("/Rect");

        public Rect GetRect()
        {
            var r = Dict.Elements.GetRectangle("/Rect");
            return new Rect(r.X1, r.Y1, r.X2, r.Y2);
        }

        public void SetColor(ColorPt color)
            => Dict.Elements["/C"] = new PdfArray(null, new PdfReal(color.R), new PdfReal(color.G), new PdfReal(color.B));

        public void SetAppearance(Obj appearance)
        {
            var ap = new PdfDictionary(Doc.Native);
            ap.Elements["/N"] = appearance.Dict.Reference;
            Dict.Elements["/AP"] = ap;
        }

        public Obj GetSDFObj() => new Obj(Dict);

        /// <summary>A form XObject holding the given content, its box being the annotation's rectangle.</summary>
        internal Obj CreateForm(string content)
        {
            Rect r = GetRect();
            var form = new PdfDictionary(Doc.Native);
            form.CreateStream(Encoding.ASCII.GetBytes(content));
            Doc.Native.Internals.AddObject(form);
            var obj = new Obj(form);
            obj.PutName("Type", "XObject");
            obj.PutName("Subtype", "Form");
            obj.PutRect("BBox", 0, 0, r.Width(), r.Height());
            return obj;
        }

        internal static string N(double d) => d.ToString("0.###", CultureInfo.InvariantCulture);
    }
}

namespace pdftron.PDF.Annots
{
    /// <summary>A link annotation, used by the callers as a frame drawn around an area.</summary>
    public class Link : Annot
    {
        public enum HighlightingMode { e_none, e_invert, e_outline, e_push }

        private Link(PDFDoc doc, PdfDictionary dict) : base(doc, dict) { }

        public static Link Create(SDFDoc doc, Rect pos)
        {
            var annot = Annot.Create(doc, Type.e_Link, pos);
            annot.Dict.Elements["/Border"] = new PdfArray(null, new PdfInteger(0), new PdfInteger(0), new PdfInteger(1));
            return new Link(annot.Doc, annot.Dict);
        }

        public void SetHighlightingMode(HighlightingMode mode)
            => Dict.Elements.SetName("/H", "/" + "NIOP"[(int)mode]);

        /// <summary>Draws the 1 pt black border into the normal appearance.</summary>
        public void RefreshAppearance()
        {
            Rect r = GetRect();
            // The border is always black and 1 pt wide here, whatever colour SetColor stored in
            // /C. PDFNet builds the appearance from the annotation's own properties instead.
            SetAppearance(CreateForm("0 0 0 RG 1 w 0.5 0.5 " + N(r.Width() - 1) + " " + N(r.Height() - 1) + " re S"));
        }
    }
}
