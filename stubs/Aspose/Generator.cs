// A stand-in for the Aspose.Pdf.Generator API: sections of text and image paragraphs written down A4 pages with
// PDFsharp, and floating text boxes drawn as watermarks on every page.
using System.Collections;
using System.Collections.Generic;
using Aspose.Layout;
using PdfSharp.Pdf;

namespace Aspose.Pdf.Generator
{
    public enum AlignmentType { Left, Center, Right, Justify }

    public enum ImageFileType { Jpeg, Png, Bmp, Gif, Tiff }

    public enum BoxVerticalPositioningType { Margin, Page, Paragraph }

    public enum BoxVerticalAlignmentType { Top, Center, Bottom }

    public enum BoxHorizontalPositioningType { Margin, Page, Column }

    public class Color
    {
        internal readonly System.Drawing.Color Value;

        public Color(string colorName)
        {
            Value = System.Drawing.Color.FromName(colorName);
        }
    }

    public class MarginInfo
    {
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }

    public class PageSetup
    {
        public PageSetup()
        {
            Margin = new MarginInfo { Left = 72, Right = 72, Top = 72, Bottom = 72 };
        }

        public MarginInfo Margin { get; set; }
    }

    public abstract class Paragraph
    {
        public MarginInfo Margin { get; set; }
    }

    public class Paragraphs : IEnumerable<Paragraph>
    {
        private readonly List<Paragraph> _items = new List<Paragraph>();

        public Paragraph this[int index] => _items[index];

        public int Count => _items.Count;

        public void Add(Paragraph paragraph) => _items.Add(paragraph);

        public IEnumerator<Paragraph> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TextInfo
    {
        public string FontName { get; set; }
        public float FontSize { get; set; } = 12;
        public AlignmentType Alignment { get; set; }
        public Color Color { get; set; }
    }

    public class Text : Paragraph
    {
        public Text(string content)
        {
            Content = content;
            TextInfo = new TextInfo();
        }

        public Text(Section section, string content) : this(content)
        {
        }

        public string Content { get; set; }
        public TextInfo TextInfo { get; set; }
        public float RotatingAngle { get; set; }
    }

    public class ImageInfo
    {
        public string File { get; set; }
        public ImageFileType ImageFileType { get; set; }
    }

    public class Image : Paragraph
    {
        public Image(Section section)
        {
            ImageInfo = new ImageInfo();
        }

        public ImageInfo ImageInfo { get; private set; }
    }

    public class FloatingBox : Paragraph
    {
        public FloatingBox(float width, float height)
        {
            Width = width;
            Height = height;
            Paragraphs = new Paragraphs();
        }

        public float Width { get; set; }
        public float Height { get; set; }
        public BoxVerticalPositioningType BoxVerticalPositioning { get; set; }
        public BoxVerticalAlignmentType BoxVerticalAlignment { get; set; }
        public BoxHorizontalPositioningType BoxHorizontalPositioning { get; set; }
        public int ZIndex { get; set; }
        public Paragraphs Paragraphs { get; private set; }
    }

    public class Section
    {
        public Section()
        {
            Paragraphs = new Paragraphs();
        }

        public Paragraphs Paragraphs { get; private set; }
    }

    public class Sections : IEnumerable<Section>
    {
        private readonly List<Section> _items = new List<Section>();

        public Section Add()
        {
            var section = new Section();
            _items.Add(section);
            return section;
        }

        public IEnumerator<Section> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Watermarks : IEnumerable<FloatingBox>
    {
        private readonly List<FloatingBox> _items = new List<FloatingBox>();

        public void Add(FloatingBox box) => _items.Add(box);

        public IEnumerator<FloatingBox> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A PDF built from sections (each starts a page) and watermarks.</summary>
    public class Pdf
    {
        public Pdf()
        {
            Sections = new Sections();
            PageSetup = new PageSetup();
            Watermarks = new Watermarks();
        }

        public Sections Sections { get; private set; }
        public PageSetup PageSetup { get; private set; }
        public Watermarks Watermarks { get; private set; }

        public void Save(string fileName)
        {
            var document = new PdfDocument();
            var flow = new TextFlow(document)
            {
                MarginLeft = PageSetup.Margin.Left, MarginRight = PageSetup.Margin.Right,
                MarginTop = PageSetup.Margin.Top, MarginBottom = PageSetup.Margin.Bottom
            };
            foreach (Section section in Sections)
            {
                flow.NewPage();
                foreach (Paragraph paragraph in section.Paragraphs)
                {
                    var text = paragraph as Text;
                    // Only Center alignment is applied in this stub, and Left, Right and Justify
                    // text all start at the left indent. Aspose.Pdf.Generator right-aligns and
                    // justifies text as asked.
                    if (text != null)
                        flow.Text(text.Content, text.TextInfo.FontName, text.TextInfo.FontSize,
                            TextFlow.ToXColor(text.TextInfo.Color?.Value ?? System.Drawing.Color.Black),
                            paragraph.Margin?.Left ?? 0, paragraph.Margin?.Right ?? 0, text.TextInfo.Alignment == AlignmentType.Center);
                    var image = paragraph as Image;
                    if (image != null) flow.Image(image.ImageInfo.File);
                }
            }
            flow.Close();
            // Each watermark box is stamped on every page at the page centre, rotated by
            // RotatingAngle and placed behind the content when its ZIndex is negative. The box's
            // Width, Height, positioning and alignment are ignored in this stub, whereas
            // Aspose.Pdf.Generator places the box by them.
            foreach (PdfPage page in flow.Pages)
                foreach (FloatingBox box in Watermarks)
                    foreach (Paragraph paragraph in box.Paragraphs)
                    {
                        var text = paragraph as Text;
                        if (text != null)
                            TextFlow.Stamp(page, text.Content, text.TextInfo.FontName, text.TextInfo.FontSize,
                                TextFlow.ToXColor(text.TextInfo.Color?.Value ?? System.Drawing.Color.LightGray), text.RotatingAngle, box.ZIndex < 0);
                    }
            document.Save(fileName);
        }
    }
}
