// A stand-in for Aspose.Words: a document of sections, paragraphs and runs (with header watermarks), read from text
// and .docx files and written as PDF (PDFsharp), .docx or RTF. Other Word formats are not read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Aspose.Layout;
using Aspose.Words.Drawing;
using PdfSharp.Pdf;

namespace Aspose.Words
{
    public enum SaveFormat { Doc, Docx, Rtf, Pdf, Text }

    public enum HeaderFooterType { HeaderEven, HeaderPrimary, FooterEven, FooterPrimary, HeaderFirst, FooterFirst }

    public static class ControlChar
    {
        public const string PageBreak = "\f";
    }

    public abstract class Node
    {
        protected Node(Document document)
        {
            Document = document;
        }

        public Document Document { get; internal set; }

        /// <summary>
        /// Copies shallowly: a cloned Shape shares its TextPath and Fill with the original, so
        /// editing one changes both, unlike the independent copies Aspose.Words makes.
        /// </summary>
        public virtual Node Clone(bool isCloneChildren) => (Node)MemberwiseClone();
    }

    public abstract class CompositeNode : Node
    {
        internal List<Node> Children = new List<Node>();

        protected CompositeNode(Document document) : base(document)
        {
        }

        public Node AppendChild(Node newChild)
        {
            Children.Add(newChild);
            return newChild;
        }

        public override Node Clone(bool isCloneChildren)
        {
            var copy = (CompositeNode)base.Clone(isCloneChildren);
            copy.Children = isCloneChildren ? Children.Select(c => c.Clone(true)).ToList() : new List<Node>();
            return copy;
        }
    }

    public class Run : Node
    {
        public Run(Document doc, string text) : base(doc)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class Paragraph : CompositeNode
    {
        public Paragraph(Document doc) : base(doc)
        {
        }

        internal string Text => string.Concat(Children.OfType<Run>().Select(r => r.Text));
    }

    public class Body : CompositeNode
    {
        internal Body(Document doc) : base(doc)
        {
        }

        internal IEnumerable<Paragraph> Paragraphs => Children.OfType<Paragraph>();

        public Paragraph LastParagraph
        {
            get
            {
                Paragraph last = Paragraphs.LastOrDefault();
                if (last == null) AppendChild(last = new Paragraph(Document));
                return last;
            }
        }
    }

    public class HeaderFooter : CompositeNode
    {
        public HeaderFooter(Document doc, HeaderFooterType headerFooterType) : base(doc)
        {
            HeaderFooterType = headerFooterType;
        }

        public HeaderFooterType HeaderFooterType { get; private set; }
    }

    public class HeaderFooterCollection : IEnumerable<HeaderFooter>
    {
        private readonly List<HeaderFooter> _items = new List<HeaderFooter>();

        public HeaderFooter this[HeaderFooterType headerFooterType] => _items.FirstOrDefault(h => h.HeaderFooterType == headerFooterType);

        public void Add(HeaderFooter headerFooter) => _items.Add(headerFooter);

        public IEnumerator<HeaderFooter> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Section : Node
    {
        public Section(Document doc) : base(doc)
        {
            Body = new Body(doc);
            HeadersFooters = new HeaderFooterCollection();
        }

        public Body Body { get; private set; }
        public HeaderFooterCollection HeadersFooters { get; private set; }
    }

    public class SectionCollection : IEnumerable<Section>
    {
        internal readonly List<Section> Items = new List<Section>();

        public int Count => Items.Count;

        public Section this[int index] => Items[index];

        public IEnumerator<Section> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DocumentBuilder
    {
        private readonly Document _document;

        public DocumentBuilder(Document doc)
        {
            _document = doc;
        }

        /// <summary>
        /// Always appends a new one-run paragraph to the last section's body; Aspose.Words writes
        /// at the builder's cursor and leaves an empty paragraph after the break.
        /// </summary>
        public void Writeln(string text)
        {
            var paragraph = new Paragraph(_document);
            paragraph.AppendChild(new Run(_document, text));
            _document.LastSection.Body.AppendChild(paragraph);
        }
    }

    /// <summary>A Word document: text (.txt, .xml…) and .docx files are read; .doc, .rtf, .odt and HTML are not.</summary>
    public class Document
    {
        /// <summary>
        /// The section's body starts with no paragraph, whereas a new Aspose.Words document already
        /// holds one empty paragraph.
        /// </summary>
        public Document()
        {
            Sections = new SectionCollection();
            Sections.Items.Add(new Section(this));
        }

        /// <summary>
        /// The format comes from the extension alone: .docx yields just paragraph text with tabs
        /// and page breaks, the listed Word formats throw although Aspose.Words reads them, and any
        /// other file is split into lines as plain text.
        /// </summary>
        public Document(string fileName) : this()
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            IEnumerable<string> paragraphs;
            if (extension == ".docx")
                paragraphs = ReadDocx(fileName);
            else if (new[] { ".doc", ".rtf", ".odt", ".html", ".htm", ".wordml", ".dot", ".dotx" }.Contains(extension))
                throw new NotSupportedException("The Aspose.Words stand-in does not read " + extension + " files: " + fileName);
            else
                paragraphs = File.ReadAllText(fileName).Replace("\r\n", "\n").Split('\n');
            var builder = new DocumentBuilder(this);
            foreach (string paragraph in paragraphs) builder.Writeln(paragraph);
        }

        public SectionCollection Sections { get; private set; }

        public Section LastSection => Sections.Items[Sections.Items.Count - 1];

        /// <summary>The number of pages of the document as the stand-in lays it out.</summary>
        public int PageCount => Render().PageCount;

        /// <summary>
        /// Extensions such as .html or .odt fall to Doc and are written as RTF, where Aspose.Words
        /// would save in the format the extension names.
        /// </summary>
        public void Save(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            Save(fileName, extension == ".pdf" ? SaveFormat.Pdf : extension == ".docx" ? SaveFormat.Docx : extension == ".txt" ? SaveFormat.Text
                : extension == ".rtf" ? SaveFormat.Rtf : SaveFormat.Doc);
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            using (var stream = new FileStream(fileName, FileMode.Create))
                Save(stream, saveFormat);
        }

        /// <summary>Pdf and Docx as such; Doc and Rtf as RTF (which Word opens under either name); Text as plain text.</summary>
        public void Save(Stream stream, SaveFormat saveFormat)
        {
            switch (saveFormat)
            {
                case SaveFormat.Pdf:
                    Render().Save(stream, false);
                    break;
                case SaveFormat.Docx:
                    WriteDocx(stream);
                    break;
                case SaveFormat.Text:
                    byte[] text = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, AllParagraphs().Select(p => p.Text)));
                    stream.Write(text, 0, text.Length);
                    break;
                default:
                    byte[] rtf = Encoding.ASCII.GetBytes(ToRtf());
                    stream.Write(rtf, 0, rtf.Length);
                    break;
            }
        }

        private IEnumerable<Paragraph> AllParagraphs() => Sections.SelectMany(s => s.Body.Paragraphs);

        /// <summary>
        /// Lays out only body text, in one font; header and footer text is not drawn, and their
        /// text shapes are stamped once per distinct text on every page of the section, whatever
        /// the header type.
        /// </summary>
        private PdfDocument Render()
        {
            var pdf = new PdfDocument();
            var flow = new TextFlow(pdf);
            foreach (Section section in Sections)
            {
                int first = flow.Pages.Count;
                flow.NewPage();
                foreach (Paragraph paragraph in section.Body.Paragraphs)
                {
                    string[] pages = paragraph.Text.Split('\f');
                    for (int i = 0; i < pages.Length; i++)
                    {
                        if (i > 0) flow.NewPage();
                        if (i == 0 || pages[i].Length > 0) flow.Text(pages[i], "Times New Roman", 12, PdfSharp.Drawing.XColors.Black);
                    }
                }
                flow.Close();
                // Watermarks are the text shapes of the section's headers.
                foreach (Shape shape in section.HeadersFooters.SelectMany(h => h.Children.OfType<Paragraph>()).SelectMany(p => p.Children.OfType<Shape>())
                    .Where(s => !string.IsNullOrEmpty(s.TextPath.Text)).GroupBy(s => s.TextPath.Text).Select(g => g.First()))
                    foreach (PdfPage page in flow.Pages.Skip(first))
                        TextFlow.Stamp(page, shape.TextPath.Text, shape.TextPath.FontFamily, shape.Width / Math.Max(1, shape.TextPath.Text.Length * 0.55),
                            TextFlow.ToXColor(shape.Fill.Color), -shape.Rotation, true);
            }
            return pdf;
        }

        private static IEnumerable<string> ReadDocx(string fileName)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            {
                ZipArchiveEntry entry = zip.GetEntry("word/document.xml") ?? throw new InvalidDataException("Not a Word document: " + fileName);
                XDocument xml;
                using (Stream s = entry.Open()) xml = XDocument.Load(s);
                return xml.Descendants(w + "p").Select(p => string.Concat(p.Descendants().Select(e =>
                    e.Name == w + "t" ? e.Value : e.Name == w + "tab" ? "\t" : e.Name == w + "br" && (string)e.Attribute(w + "type") == "page" ? "\f" : ""))).ToList();
            }
        }

        /// <summary>
        /// Writes only paragraph text and page breaks, as one section; headers, footers and shapes
        /// are dropped.
        /// </summary>
        private void WriteDocx(Stream stream)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            var body = new XElement(w + "body", AllParagraphs().Select(p => new XElement(w + "p",
                p.Text.Split('\f').Select((t, i) => new XElement(w + "r", i > 0 ? new XElement(w + "br", new XAttribute(w + "type", "page")) : null,
                    new XElement(w + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), t))))));
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                Entry(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                Entry(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                Entry(zip, "word/document.xml", new XDocument(new XElement(w + "document", new XAttribute(XNamespace.Xmlns + "w", w), body)).ToString());
            }
        }

        private static void Entry(ZipArchive zip, string name, string content)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(content);
        }

        private string ToRtf()
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 ");
            foreach (Paragraph paragraph in AllParagraphs())
            {
                foreach (char c in paragraph.Text)
                {
                    if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                    else if (c == '\f') rtf.Append(@"\page ");
                    else if (c == '\t') rtf.Append(@"\tab ");
                    else if (c > 127) rtf.Append(@"\u").Append((int)(short)c).Append('?');
                    else rtf.Append(c);
                }
                rtf.Append(@"\par ");
            }
            return rtf.Append('}').ToString();
        }
    }
}

namespace Aspose.Words.Drawing
{
    public enum ShapeType { Rectangle, TextPlainText }

    public enum RelativeHorizontalPosition { Margin, Page, Column, Character }

    public enum RelativeVerticalPosition { Margin, Page, Paragraph, Line }

    public enum WrapType { None, Inline, TopBottom, Square, Tight, Through }

    public enum VerticalAlignment { None, Top, Center, Bottom }

    public enum HorizontalAlignment { None, Left, Center, Right }

    public class TextPath
    {
        public string Text { get; set; }
        public string FontFamily { get; set; }
    }

    public class Fill
    {
        public System.Drawing.Color Color { get; set; }
    }

    /// <summary>A drawing shape; a TextPlainText shape in a header is drawn as a watermark on the section's pages.</summary>
    public class Shape : Node
    {
        public Shape(Document doc, ShapeType shapeType) : base(doc)
        {
            ShapeType = shapeType;
            TextPath = new TextPath();
            Fill = new Fill();
        }

        /// <summary>
        /// Render ignores ShapeType, Height, StrokeColor, the relative positions, wrap and
        /// alignments, so they do not place the watermark as they would in Aspose.Words.
        /// </summary>
        public ShapeType ShapeType { get; private set; }
        public TextPath TextPath { get; private set; }
        public Fill Fill { get; private set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public System.Drawing.Color StrokeColor { get; set; }
        public RelativeHorizontalPosition RelativeHorizontalPosition { get; set; }
        public RelativeVerticalPosition RelativeVerticalPosition { get; set; }
        public WrapType WrapType { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
    }
}
