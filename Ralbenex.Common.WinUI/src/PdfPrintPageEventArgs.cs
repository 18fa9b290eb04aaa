/*
 * Event data for a page-printing handler that draws into a PDF. It bundles the iTextSharp document
 * and writer with the page and margin rectangles and the page settings. The public constructor
 * sets all five values, and they are exposed only through getters, so a handler cannot swap any of
 * them.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Permissions;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Ralbenex.Common.WinUI
{
    public class PdfPrintPageEventArgs : EventArgs
    {
        private iTextSharp.text.Document _document;
        private iTextSharp.text.pdf.PdfWriter _writer;
        private System.Drawing.Rectangle _marginBounds;
        private System.Drawing.Rectangle _pageBounds;
        private PageSettings _pageSettings;

        public PdfPrintPageEventArgs(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter writer, System.Drawing.Rectangle marginBounds, System.Drawing.Rectangle pageBounds, PageSettings pageSettings)
        {
            this._document = document;
            this._writer = writer;
            this._marginBounds = marginBounds;
            this._pageBounds = pageBounds;
            this._pageSettings = pageSettings;
        }

        /// <summary>
        /// Because this constructor is private, outside code can only build an instance by
        /// supplying all five values.
        /// </summary>
        private PdfPrintPageEventArgs()
        {
        }

        public iTextSharp.text.Document Document
        {
            get { return _document; }
        }

        public iTextSharp.text.pdf.PdfWriter Writer
        {
            get { return _writer; }
        }

        /// <summary>
        /// Rectangle is a struct, so these getters return copies, and changing a copy leaves the
        /// stored bounds as they were.
        /// </summary>
        public System.Drawing.Rectangle MarginBounds
        {
            get { return _marginBounds; }
        }

        public System.Drawing.Rectangle PageBounds
        {
            get { return _pageBounds; }
        }

        public PageSettings PageSettings
        {
            get { return _pageSettings; }
        }
    }
}
