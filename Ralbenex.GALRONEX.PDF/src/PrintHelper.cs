/*
 * Prints PDF files through System.Drawing printing by rendering pages with pdftron's PDFDraw
 * inside PrintPage callbacks. Print opens the file, stores a renderer and a page iterator in
 * static fields, then starts a PrintDocument whose PrintPage handler reads those fields, draws the
 * current page fitted to the paper and advances the iterator. Because that state is static, one
 * print job uses it at a time. The list overloads print each path as its own job, in list order.
 */
using pdftron.PDF;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace Ralbenex.GALRONEX.PDF {
    /// <summary>
    /// PrintHelper class that generate a printable version of the pdf.
    /// </summary>
    public static class PrintHelper {
        /// <summary>
        /// Renderer shared with PrintPage; set during Print and used by every page callback of the
        /// current job.
        /// </summary>
        static PDFDraw _pdfdraw = null;

        /// <summary>
        /// Current page of the job; PrintPage draws it, rotates it when it is not portrait, then
        /// advances it.
        /// </summary>
        static PageIterator _pageIterator = null;

        /// <summary>
        /// Print a document
        /// </summary>
        /// <param name="docToPrintPath"></param>
        public static void Print( String docToPrintPath ) {
            // Null settings leave the PrintDocument's default printer settings in place.
            Print( docToPrintPath, null );
        }
        public static void Print( String docToPrintPath, PrinterSettings settings ) {
            // A path that does not exist is skipped and nothing is printed.
            if ( File.Exists( docToPrintPath ) ) {
                try {
                    using ( PDFDoc doc = new PDFDoc( docToPrintPath ) ) {
                        doc.InitSecurityHandler();

                        using ( _pdfdraw = new PDFDraw() ) {
                            // Must be set before Print() below, because the first PrintPage call
                            // draws the iterator's current page.
                            _pageIterator = doc.GetPageIterator();

                            _pdfdraw = new PDFDraw();
                            _pdfdraw.SetPrintMode( true );
                            _pdfdraw.SetRasterizerType( PDFRasterizer.Type.e_GDIPlus );
                            PrintDocument printDoc = new PrintDocument();
                            if ( settings != null )
                                printDoc.PrinterSettings = settings;
                            // Print() raises PrintPage once per page until the handler sets
                            // HasMorePages to false.
                            printDoc.PrintPage += new PrintPageEventHandler( PrintPage );
                            printDoc.Print();
                        }

                        doc.Close();
                    }
                }
                catch ( Exception ) { }
            }
        }
        /// <summary>
        /// To print all the document specified in the list.
        /// </summary>
        /// <param name="docsToPrintPath"></param>
        public static void Print( List<String> docsToPrintPath ) {
            // Each path is sent as a separate print job; missing files are skipped.
            foreach ( String docToPrintPath in docsToPrintPath )
                Print( docToPrintPath, null );
        }
        public static void Print( List<String> docsToPrintPath, PrinterSettings settings ) {
            foreach ( String docToPrintPath in docsToPrintPath )
                Print( docToPrintPath, settings );
        }

        private static void PrintPage( object sender, PrintPageEventArgs ev ) {
            Graphics g = ev.Graphics;
            // set getDpiX and getDpiY to pdfDpi
            g.PageUnit = GraphicsUnit.Inch;
            float dpiX = g.DpiX;
            // Caps rendering resolution: a 600 dpi printer is drawn at 300 dpi, while a 200 dpi
            // one stays at 200.
            if ( dpiX > 300f )
                dpiX = 300f;

            double pageMarginBoundsLeft = ( ev.PageSettings.HardMarginX );
            double pageMarginBoundsTop = ( ev.PageSettings.HardMarginY );

            // Page bounds and hard margins come in hundredths of an inch; for example, a width of
            // 850 with a hard margin of 25 gives left -0.25 and right 8.25 inches, which are then
            // scaled by PDF_UNIT.
            double totalLeft = ( ev.PageBounds.Left - pageMarginBoundsLeft ) / 100;
            double totalRight = ( ev.PageBounds.Right - pageMarginBoundsLeft ) / 100;
            double totalTop = ( ev.PageBounds.Top - pageMarginBoundsTop ) / 100;
            double totalBottom = ( ev.PageBounds.Bottom - pageMarginBoundsTop ) / 100;

            // Pages that are not portrait (at least as wide as tall) receive a 90 degree rotation.
            bool isPortrait = _pageIterator.Current().GetPageWidth() < _pageIterator.Current().GetPageHeight();
            Page page = _pageIterator.Current();
            if ( !isPortrait )
                page.SetRotation( Page.Rotate.e_90 );
            Rect rectBounds = new Rect( totalLeft * Ralbenex.GALRONEX.Common.MESURES.PDF_UNIT, totalBottom * Ralbenex.GALRONEX.Common.MESURES.PDF_UNIT, totalRight * Ralbenex.GALRONEX.Common.MESURES.PDF_UNIT, totalTop * Ralbenex.GALRONEX.Common.MESURES.PDF_UNIT );

            try {
                _pdfdraw.SetDPI( dpiX );
                _pdfdraw.DrawInRect( page, g, rectBounds );
            }
            catch ( Exception ) { }
            _pageIterator.Next();
            // Printing continues only while the iterator reports another page after advancing.
            ev.HasMorePages = _pageIterator.HasNext();
        }
    }
}
