using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation
{
    /// <summary>
    /// Presentation of a deed text: the page layout and the paragraph styles.
    /// </summary>
    [Serializable]
    public class Presentation
    {
        private StyleCollection _styleCollection;

        [XmlAttribute("format-page")]
        public string FormatPage { get; set; } = "A4";

        [XmlElement("style")]
        public StyleCollection StyleCollection
        {
            get
            {
                if (_styleCollection == null)
                    _styleCollection = new StyleCollection();
                return _styleCollection;
            }
            set { _styleCollection = value; }
        }
    }

    /// <summary>A text style: its level, font and size.</summary>
    [Serializable]
    public class Style
    {
        [XmlAttribute]
        public string niveau { get; set; } = "corps";

        [XmlAttribute]
        public string police { get; set; } = "Times New Roman";

        [XmlAttribute]
        public string taille { get; set; } = "12";
    }

    [Serializable]
    public class StyleCollection : List<Style>
    {
    }

    /// <summary>
    /// A paragraph of a deed text: mixed content of text, line breaks and tables, with its page and
    /// character formatting.
    /// </summary>
    [Serializable]
    [XmlType("Paragraphe")]
    public class Paragraphe
    {
        private List<object> _items = new List<object>();

        [XmlText(typeof(string))]
        [XmlElement("br", typeof(Br))]
        [XmlElement("table", typeof(Table))]
        public object[] Items
        {
            get { return _items.ToArray(); }
            set { _items = value == null ? new List<object>() : value.ToList(); }
        }

        /// <summary>
        /// The text of the paragraph, a line break written as &lt;br/&gt;. Setting it replaces the content.
        /// </summary>
        [XmlIgnore]
        public string MixedValue
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var item in _items)
                {
                    if (item is string) sb.Append((string)item);
                    else if (item is Br) sb.Append("<br/>");
                }
                return sb.ToString();
            }
            set
            {
                _items = new List<object>();
                if (string.IsNullOrEmpty(value)) return;
                var parts = value.Split(new[] { "<br/>" }, StringSplitOptions.None);
                for (int i = 0; i < parts.Length; i++)
                {
                    if (i > 0) _items.Add(new Br());
                    if (parts[i].Length > 0) _items.Add(parts[i]);
                }
            }
        }

        [XmlAttribute("page")]
        public string Page { get; set; }

        [XmlAttribute("niveau")]
        public string Niveau { get; set; }

        [XmlAttribute("police")]
        public string Police { get; set; }

        [XmlAttribute("taille")]
        public string Taille { get; set; }

        [XmlAttribute("graisse")]
        public graisse Graisse { get; set; }

        [XmlIgnore]
        public bool GraisseSpecified { get { return Graisse != graisse.normal; } set { } }

        [XmlAttribute("italique")]
        public Enum_bool Italique { get; set; } = Enum_bool.non;

        [XmlIgnore]
        public bool ItaliqueSpecified { get { return Italique != Enum_bool.non; } set { } }

        [XmlAttribute("souligne")]
        public Enum_bool Souligne { get; set; } = Enum_bool.non;

        [XmlIgnore]
        public bool SouligneSpecified { get { return Souligne != Enum_bool.non; } set { } }

        [XmlAttribute("alignement")]
        public alignement Alignement { get; set; } = alignement.NonDefinie;

        [XmlIgnore]
        public bool AlignementSpecified { get { return Alignement != alignement.NonDefinie; } set { } }

        [XmlIgnore]
        public IEnumerable<Table> Tables { get { return _items.OfType<Table>(); } }

        /// <summary>The parts of the paragraph's content (texts, line breaks, tables), live: clearing it empties the paragraph.</summary>
        [XmlIgnore]
        public List<object> Paragraphes { get { return _items; } }

        /// <summary>Replaces each table holding merged cells by the tables TableCollection.Optimize makes of it.</summary>
        public void OptimizeTables()
        {
            if (!_items.OfType<Table>().Any()) return;
            var items = new List<object>();
            foreach (var item in _items)
            {
                var table = item as Table;
                if (table == null) { items.Add(item); continue; }
                var tables = new TableCollection { table };
                tables.Optimize();
                items.AddRange(tables);
            }
            _items = items;
        }
    }

    /// <summary>A line break inside a paragraph.</summary>
    [Serializable]
    public class Br
    {
    }

    /// <summary>
    /// The paragraphs of a section of a deed text.
    /// </summary>
    [Serializable]
    public class Paragraphes : List<Paragraphe>
    {
        /// <summary>The highest page number of the paragraphs, 1 when none has one.</summary>
        public int GetLastPage()
        {
            int last = 1;
            foreach (var p in this)
            {
                int page;
                if (int.TryParse(p.Page, out page) && page > last)
                    last = page;
            }
            return last;
        }

        /// <summary>
        /// Rewrites the tables of the paragraphs in the form Télé@ctes expects (no merged cells).
        /// </summary>
        public void Optimize()
        {
            foreach (var p in this)
                p.OptimizeTables();
        }

        /// <summary>The paragraphs as RTF, without the document header (see RtfTools.AddRtfHeader).</summary>
        public string ToRtfPart()
        {
            var sb = new StringBuilder();
            foreach (var p in this)
            {
                string text = (p.MixedValue ?? string.Empty).Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
                sb.Append(text.Replace("<br/>", "\\line ")).Append("\\par ");
            }
            return sb.ToString();
        }

        /// <summary>The text of the paragraphs, one line each.</summary>
        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.Select(p => (p.MixedValue ?? string.Empty).Replace("<br/>", " ")));
        }

        /// <summary>Puts every paragraph on the given page.</summary>
        public void SetPage(int page)
        {
            foreach (var p in this)
                p.Page = page.ToString();
        }
    }

    /// <summary>An image of a deed text (seal, signature), its bytes written in base 64.</summary>
    [Serializable]
    public class Image
    {
        /// <summary>The MIME type of the image ("image/gif" unless set).</summary>
        [XmlAttribute("mime")]
        public string Mime { get; set; } = "image/gif";

        [XmlText(DataType = "base64Binary")]
        public byte[] MixedValue { get; set; }
    }

    /// <summary>A table of a paragraph: its columns and its body.</summary>
    [Serializable]
    public class Table
    {
        private TableColumnCollection _columns;
        private TableBody _body;

        [XmlAttribute("width")]
        public string Width { get; set; }

        [XmlElement("table-column")]
        public TableColumnCollection TableColumnCollection
        {
            get { return _columns ?? (_columns = new TableColumnCollection()); }
            set { _columns = value; }
        }

        [XmlElement("table-body")]
        public TableBody TableBody
        {
            get { return _body ?? (_body = new TableBody()); }
            set { _body = value; }
        }
    }

    [Serializable]
    public class TableBody
    {
        private TableRowCollection _rows;

        [XmlElement("table-row")]
        public TableRowCollection TableRowCollection
        {
            get { return _rows ?? (_rows = new TableRowCollection()); }
            set { _rows = value; }
        }
    }

    [Serializable]
    public class TableColumn
    {
        [XmlAttribute("column-width")]
        public string ColumnWidth { get; set; }
    }

    [Serializable]
    public class TableRow
    {
        private TableCellCollection _cells;

        [XmlElement("table-cell")]
        public TableCellCollection TableCellCollection
        {
            get { return _cells ?? (_cells = new TableCellCollection()); }
            set { _cells = value; }
        }
    }

    [Serializable]
    public class TableCell
    {
        private Paragraphes _paragraphes;

        [XmlAttribute("width")]
        public string Width { get; set; }

        [XmlAttribute("number-columns-spanned")]
        public string NumberColumnsSpanned { get; set; }

        [XmlElement("par")]
        public Paragraphes Paragraphes
        {
            get { return _paragraphes ?? (_paragraphes = new Paragraphes()); }
            set { _paragraphes = value; }
        }
    }
}
