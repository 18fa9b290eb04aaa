// A stand-in for the Word automation (interop) types that the parts call. Word is a host program and is not
// rebuilt: ApplicationClass fails the way COM does when Word is not installed, so callers take their "no Word" path.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        string Version { get; }
        string Build { get; }
        bool Visible { get; set; }
        bool ScreenUpdating { get; set; }
        WdWindowState WindowState { get; set; }
        Documents Documents { get; }
        Document ActiveDocument { get; }
        Selection Selection { get; }
        Templates Templates { get; }
        void Activate();
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Application : _Application { }

    /// <summary>Creating it fails as on a machine without Word (class not registered).</summary>
    public class ApplicationClass : Application
    {
        /// <summary>
        /// Constructing always throws a COMException here, unlike the Word interop class, which
        /// starts Word when it is installed, so every caller that creates the application reaches
        /// its failure handling.
        /// </summary>
        public ApplicationClass()
        {
            throw new COMException("Word.Application n'est pas inscrit sur ce poste", unchecked((int)0x80040154));
        }

        /// <summary>
        /// Every property and method throws too, unlike Word, where these return the version,
        /// build, documents, selection and templates or change the window.
        /// </summary>
        public string Version { get { throw NoWord(); } }
        public string Build { get { throw NoWord(); } }
        public bool Visible { get { throw NoWord(); } set { throw NoWord(); } }
        public bool ScreenUpdating { get { throw NoWord(); } set { throw NoWord(); } }
        public WdWindowState WindowState { get { throw NoWord(); } set { throw NoWord(); } }
        public Documents Documents { get { throw NoWord(); } }
        public Document ActiveDocument { get { throw NoWord(); } }
        public Selection Selection { get { throw NoWord(); } }
        public Templates Templates { get { throw NoWord(); } }
        public void Activate() { throw NoWord(); }
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { throw NoWord(); }

        private static Exception NoWord() { return new COMException("Word n'est pas disponible", unchecked((int)0x80040154)); }
    }

    public interface Documents : IEnumerable
    {
        int Count { get; }
        Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible);
        Document Open(ref object FileName, ref object ReadOnly, ref object AddToRecentFiles, ref object Visible);
    }

    public interface Templates : IEnumerable
    {
        int Count { get; }
    }

    public interface Template
    {
        bool Saved { get; set; }
    }

    public interface _Document
    {
        string Name { get; }
        string FullName { get; }
        bool Saved { get; set; }
        XMLNodes XMLNodes { get; }
        Bookmarks Bookmarks { get; }
        FormFields FormFields { get; }
        InlineShapes InlineShapes { get; }
        Variables Variables { get; }
        void Activate();
        void Save();
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
        void SaveAs(ref object FileName, ref object FileFormat);
        void Unprotect(ref object Password);
        Range Range(ref object Start, ref object End);
        Range Content { get; }
        Fields Fields { get; }
        Tables Tables { get; }
        Paragraphs Paragraphs { get; }
        XMLSchemaReferences XMLSchemaReferences { get; }
        _Application Application { get; }
        void DeleteAllEditableRanges(ref object EditorID);
        void Protect(WdProtectionType Type, ref object NoReset, ref object Password);
        Window ActiveWindow { get; }
    }

    public interface Window
    {
        View View { get; }
    }

    public interface View
    {
        WdViewType Type { get; set; }
    }

    public enum WdViewType
    {
        wdNormalView = 1,
        wdOutlineView = 2,
        wdPrintView = 3
    }

    public interface Document : _Document { }

    public interface Range
    {
        int Start { get; set; }
        int End { get; set; }
        string Text { get; set; }
        ParagraphFormat ParagraphFormat { get; }
        Font Font { get; }
        Find Find { get; }
        Shading Shading { get; }
        Paragraphs Paragraphs { get; }
        void Copy();
        void Paste();
        void Collapse(ref object Direction);
        void set_Style(ref object Style);
        void InsertParagraphAfter();
        void InsertBreak(ref object Type);
        object get_Information(WdInformation Type);
        void SetRange(int Start, int End);
        void Select();
    }

    public enum WdInformation { wdActiveEndPageNumber = 3 }

    public interface ParagraphFormat
    {
        WdParagraphAlignment Alignment { get; set; }
        float RightIndent { get; set; }
        float SpaceAfter { get; set; }
        float SpaceBefore { get; set; }
        float FirstLineIndent { get; set; }
    }

    public interface Paragraphs : IEnumerable
    {
        Paragraph Add(ref object Range);
    }

    public interface Paragraph
    {
        Range Range { get; }
        ParagraphFormat Format { get; }
    }

    public interface Find
    {
        Font Font { get; }
        void ClearFormatting();
        bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl);
    }

    public interface Shading
    {
        WdColor BackgroundPatternColor { get; set; }
    }

    public interface Fields : IEnumerable
    {
        void Unlink();
    }

    public interface Tables : IEnumerable
    {
        Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior);
    }

    public interface Table
    {
        Columns Columns { get; }
        Borders Borders { get; }
        Cell Cell(int Row, int Column);
    }

    public interface Borders
    {
        bool Enable { get; set; }
    }

    public interface Columns : IEnumerable
    {
        int Count { get; }
        Column this[int Index] { get; }
    }

    public interface Column
    {
        float Width { get; set; }
    }

    public interface Cell
    {
        Range Range { get; }
    }

    public interface XMLSchemaReferences : IEnumerable { }

    public interface XMLSchemaReference
    {
        void Delete();
    }

    public enum WdColor
    {
        wdColorAutomatic = -16777216
    }

    public enum WdBuiltinStyle
    {
        wdStyleHeading1 = -2,
        wdStyleHeading2 = -3,
        wdStyleSubtitle = -75
    }

    public enum WdBreakType
    {
        wdLineBreak = 6,
        wdPageBreak = 7
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
        wdCollapseStart = 1
    }

    public enum WdReplace
    {
        wdReplaceNone = 0,
        wdReplaceOne = 1,
        wdReplaceAll = 2
    }

    public enum WdEditorType
    {
        wdEditorEveryone = -1
    }

    public interface Selection
    {
        Font Font { get; }
        void TypeText(string Text);
        void Paste();
    }

    public interface Font
    {
        string Name { get; set; }
        float Size { get; set; }
        int Hidden { get; set; }
    }

    public interface Bookmarks : IEnumerable
    {
        int Count { get; }
        Bookmark Add(string Name, ref object Range);
        Bookmark Item(ref object Index);
        bool Exists(string Name);
    }

    public interface Bookmark
    {
        string Name { get; }
        int Start { get; set; }
        int End { get; set; }
        void Delete();
        Range Range { get; }
        void Select();
    }

    public interface XMLNodes
    {
        int Count { get; }
        XMLNode this[int Index] { get; }
    }

    public interface XMLNode
    {
        string BaseName { get; }
        string Text { get; set; }
        bool HasChildNodes { get; }
        XMLNodes ChildNodes { get; }
    }

    public interface Variables : IEnumerable
    {
        int Count { get; }
    }

    public interface Variable
    {
        string Name { get; }
        string Value { get; set; }
    }

    public interface FormFields : IEnumerable
    {
        int Count { get; }
        FormField Add(Range Range, WdFieldType Type);
    }

    public interface FormField
    {
        string Name { get; }
        string Result { get; set; }
        WdFieldType Type { get; }
        CheckBox CheckBox { get; }
        TextInput TextInput { get; }
        Range Range { get; }
        string StatusText { get; set; }
    }

    public interface CheckBox
    {
        bool Value { get; set; }
        bool Default { get; set; }
    }

    public interface TextInput
    {
        string Default { get; set; }
    }

    public enum WdProtectionType
    {
        wdAllowOnlyFormFields = 2
    }

    public interface InlineShapes : IEnumerable { }

    public interface InlineShape
    {
        WdInlineShapeType Type { get; }
        void Delete();
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatRTF = 6,
        wdFormatXML = 11
    }

    public enum WdWindowState
    {
        wdWindowStateNormal,
        wdWindowStateMaximize,
        wdWindowStateMinimize
    }

    /// <summary>The same values as the copy in part 047 (which is a repeat of this one).</summary>
    public enum WdInlineShapeType
    {
        wdInlineShapeEmbeddedOLEObject = 1,
        wdInlineShapeLinkedOLEObject = 2,
        wdInlineShapePicture = 3,
        wdInlineShapeLinkedPicture = 4,
        wdInlineShapeOLEControlObject = 5,
        wdInlineShapeHorizontalLine = 6,
        wdInlineShapePictureHorizontalLine = 7,
        wdInlineShapeLinkedPictureHorizontalLine = 8,
        wdInlineShapePictureBullet = 9,
        wdInlineShapeScriptAnchor = 10,
        wdInlineShapeOWSAnchor = 11,
        wdInlineShapeChart = 12,
        wdInlineShapeDiagram = 13,
        wdInlineShapeLockedCanvas = 14,
        wdInlineShapeSmartArt = 15
    }

    /// <summary>
    /// These members take 0, 1 and 2 by declaration order, unlike Word, where wdFieldFormTextInput
    /// is 70, wdFieldFormCheckBox 71 and wdFieldFormDropDown 83, so a value cast to or from int, or
    /// stored, differs from Word's.
    /// </summary>
    public enum WdFieldType
    {
        wdFieldFormTextInput,
        wdFieldFormCheckBox,
        wdFieldFormDropDown
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft,
        wdAlignParagraphCenter,
        wdAlignParagraphRight
    }
}
