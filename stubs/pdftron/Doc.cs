// A stand-in for the PDFNet SDK's document classes (pdftron.PDF.PDFDoc, Page, PageIterator, Rect; pdftron.SDF.SDFDoc, Obj):
// only the members part 009 calls. The document itself is a PDFsharp document; reading and rendering work on its saved bytes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using pdftron.Common;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace pdftron.SDF
{
    public class SDFDoc
    {
        [Flags]
        public enum SaveOptions { e_incremental = 1, e_remove_unused = 2, e_hex_strings = 4, e_omit_xref = 8, e_linearized = 16, e_compatibility = 32 }

        internal SDFDoc(pdftron.PDF.PDFDoc owner) { Owner = owner; }
        internal pdftron.PDF.PDFDoc Owner { get; }
    }

    /// <summary>A dictionary (or array) of the document's objects.</summary>
    public class Obj
    {
        internal PdfDictionary Dict;
        internal PdfArray Array;
        internal Obj(PdfDictionary dict) { Dict = dict; }
        internal Obj(PdfArray array) { Array = array; }

        public Obj PutArray(string key)
        {
            var array = new PdfArray();
            Dict.Elements["/" + key] = array;
            return new Obj(array);
        }
        public void PushBackNumber(double value) => Array.Elements.Add(new PdfReal(value));
        public void PutRect(string key, double x1, double y1, double x2, double y2)
            => Dict.Elements["/" + key] = new PdfArray(null, new PdfReal(x1), new PdfReal(y1), new PdfReal(x2), new PdfReal(y2));
        public void PutName(string key, string name) => Dict.Elements.SetName("/" + key, "/" + name);
    }
}

namespace pdftron.PDF
{
    using pdftron.SDF;

    public class Rect
    {
        public double x1, y1, x2, y2;
        public Rect() { }
        public Rect(double x1, double y1, double x2, double y2) { this.x1 = x1; this.y1 = y1; this.x2 = x2; this.y2 = y2; }
        public double Width() => Math.Abs(x2 - x1);
        public double Height() => Math.Abs(y2 - y1);
        internal Rect Copy() => new Rect(x1, y1, x2, y2);
    }

    public class PDFDoc : IDisposable
    {
        internal PdfDocument Native;
        private byte[] _bytes;          // the bytes of Native while it is unchanged since it was read
        private readonly List<Page> _pages = new List<Page>();
        private readonly SDFDoc _sdf;

        public PDFDoc()
        {
            _sdf = new SDFDoc(this);
            Native = new PdfDocument();
        }

        public PDFDoc(string filePath)
        {
            _sdf = new SDFDoc(this);
            try
            {
                _bytes = File.ReadAllBytes(filePath);
                Native = PdfReader.Open(new MemoryStream(_bytes), PdfDocumentOpenMode.Modify);
            }
            catch (Exception ex)
            {
                throw new PDFNetException("Impossible d'ouvrir le document " + filePath + " : " + ex.Message, ex);
            }
        }

        internal void Touch() => _bytes = null;

        /// <summary>
        /// The document as a PDF file. PDFsharp writes a document only once, so the document is read back from those bytes
        /// and every live Page is pointed at its new copy.
        /// </summary>
        internal byte[] GetBytes()
        {
            if (_bytes != null) return _bytes;
            var index = new Dictionary<Page, int>();
            foreach (var p in _pages) index[p] = p.GetIndex();
            var ms = new MemoryStream();
            try
            {
                if (Native.PageCount == 0) Native.AddPage();   // PDFsharp writes no page-less file
                Native.Save(ms, false);
            }
            catch (Exception ex) { throw new PDFNetException("Impossible d'enregistrer le document : " + ex.Message, ex); }
            _bytes = ms.ToArray();
            Native = PdfReader.Open(new MemoryStream(_bytes), PdfDocumentOpenMode.Modify);
            foreach (var kv in index)
                if (kv.Value > 0) kv.Key.Native = Native.Pages[kv.Value - 1];
            return _bytes;
        }

        internal Page Wrap(PdfPage native)
        {
            foreach (var p in _pages) if (p.Native == native) return p;
            var page = new Page(this, native);
            _pages.Add(page);
            return page;
        }

        /// <summary>
        /// This always returns true and sets up no decryption. PDFNet reports whether the
        /// document's security handler could be initialized.
        /// </summary>
        public bool InitSecurityHandler() => true;
        public SDFDoc GetSDFDoc() => _sdf;
        public int GetPageCount() => Native.Pages.Count;

        public Page GetPage(int pageNumber)
            => pageNumber < 1 || pageNumber > Native.Pages.Count ? null : Wrap(Native.Pages[pageNumber - 1]);

        public PageIterator GetPageIterator() => new PageIterator(this, 1);
        public PageIterator GetPageIterator(int pageNumber) => new PageIterator(this, pageNumber);

        /// <summary>A new page of the given media box (default Letter), not yet in the page sequence.</summary>
        public Page PageCreate() => PageCreate(new Rect(0, 0, 612, 792));
        public Page PageCreate(Rect mediaBox)
        {
            var native = new PdfPage(Native);
            native.MediaBox = new PdfRectangle(new PdfSharp.Drawing.XPoint(mediaBox.x1, mediaBox.y1), new PdfSharp.Drawing.XPoint(mediaBox.x2, mediaBox.y2));
            var page = new Page(this, native);
            _pages.Add(page);
            return page;
        }

        public void PagePushBack(Page page) => Insert(Native.Pages.Count, page);
        public void PagePushFront(Page page) => Insert(0, page);

        private void Insert(int index, Page page)
        {
            Touch();
            if (page.Imported != null)
            {
                page.Native = Native.Pages.Insert(index, page.Imported);
                page.Imported = null;
            }
            else
                Native.Pages.Insert(index, page.Native);
            page.Native = Native.Pages[index];
        }

        public void PageRemove(PageIterator iterator)
        {
            Page page = iterator.Current();
            if (page == null) return;
            Touch();
            Native.Pages.Remove(page.Native);
        }

        /// <summary>Copies of the given pages of another document, ready to be pushed into this one.</summary>
        public ArrayList ImportPages(ArrayList pages)
        {
            var result = new ArrayList();
            PdfDocument source = null;
            PDFDoc sourceDoc = null;
            foreach (Page page in pages)
            {
                if (sourceDoc != page.Doc)
                {
                    sourceDoc = page.Doc;
                    source = PdfReader.Open(new MemoryStream(sourceDoc.GetBytes()), PdfDocumentOpenMode.Import);
                }
                var copy = new Page(this, null) { Imported = source.Pages[page.GetIndex() - 1] };
                _pages.Add(copy);
                result.Add(copy);
            }
            return result;
        }

        /// <summary>
        /// The save flags are ignored here, and the file is always fully rewritten from GetBytes.
        /// PDFNet uses them for incremental, linearized or compacted output.
        /// </summary>
        public void Save(string path, SDFDoc.SaveOptions flags)
        {
            byte[] bytes = GetBytes();
            try { File.WriteAllBytes(path, bytes); }
            catch (Exception ex) { throw new PDFNetException("Impossible d'écrire " + path + " : " + ex.Message, ex); }
        }

        /// <summary>
        /// Close and Dispose release nothing in this stub, whereas PDFNet frees the native
        /// document.
        /// </summary>
        public void Close() { }
        public void Dispose() { }
    }

    public class Page
    {
        public enum Box { e_media, e_crop, e_bleed, e_trim, e_art }
        public enum Rotate { e_0, e_90, e_180, e_270 }

        internal PDFDoc Doc;
        internal PdfPage Native;
        internal PdfPage Imported;      // a page of another document, copied in when pushed

        internal Page(PDFDoc doc, PdfPage native) { Doc = doc; Native = native; }

        /// <summary>1-based place in the document, 0 while the page is not in it.</summary>
        public int GetIndex()
        {
            if (Native == null) return 0;
            var pages = Doc.Native.Pages;
            for (int i = 0; i < pages.Count; i++)
                if (pages[i] == Native) return i + 1;
            return 0;
        }

        private static Rect ToRect(PdfRectangle r) => new Rect(r.X1, r.Y1, r.X2, r.Y2);

        public Rect GetMediaBox() => ToRect(Native.MediaBox);

        internal Rect GetCropBox()
            => Native.Elements.ContainsKey("/CropBox") ? ToRect(Native.Elements.GetRectangle("/CropBox")) : GetMediaBox();

        public void SetCropBox(Rect box)
        {
            Doc.Touch();
            Native.Elements["/CropBox"] = new PdfArray(null, new PdfReal(Math.Min(box.x1, box.x2)), new PdfReal(Math.Min(box.y1, box.y2)),
                new PdfReal(Math.Max(box.x1, box.x2)), new PdfReal(Math.Max(box.y1, box.y2)));
        }

        private bool Turned => (Native.Rotate / 90) % 2 != 0;

        /// <summary>Width of the crop box as the page is shown, rotation included.</summary>
        public double GetPageWidth() => Turned ? GetCropBox().Height() : GetCropBox().Width();
        public double GetPageHeight() => Turned ? GetCropBox().Width() : GetCropBox().Height();

        public void SetRotation(Rotate angle)
        {
            Doc.Touch();
            Native.Rotate = (int)angle * 90;
        }

        internal PdfArray AnnotsArray(bool create)
        {
            var array = Native.Elements.GetArray("/Annots");
            if (array == null && create)
            {
                array = new PdfArray(Doc.Native);
                Native.Elements["/Annots"] = array;
            }
            return array;
        }

        public int GetNumAnnots() => AnnotsArray(false)?.Elements.Count ?? 0;

        public Annot GetAnnot(int index)
        {
            var array = AnnotsArray(false);
            var dict = array?.Elements.GetDictionary(index);
            return dict == null ? null : new Annot(Doc, dict);
        }

        public void AnnotPushBack(Annot annot)
        {
            Doc.Touch();
            if (annot.Dict.Reference == null) Doc.Native.Internals.AddObject(annot.Dict);
            annot.Dict.Elements["/P"] = Native.Reference;
            AnnotsArray(true).Elements.Add(annot.Dict.Reference);
        }
    }

    /// <summary>Walks the pages; HasNext is true while the iterator stands on a page.</summary>
    public class PageIterator
    {
        private readonly PDFDoc _doc;
        private int _number;
        internal PageIterator(PDFDoc doc, int number) { _doc = doc; _number = number; }
        public Page Current() => _doc.GetPage(_number);
        public void Next() => _number++;
        public bool HasNext() => _number >= 1 && _number <= _doc.GetPageCount();
        public int GetPageNumber() => _number;
    }
}
