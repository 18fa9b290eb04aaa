/*
 * Edits PDF files through the PDFNet library: it stamps signature frames and signature images on
 * the last page, fills bracketed placeholder fields and deed date lines, appends certification
 * text, highlights searched words, crops, paginates, merges, extracts page ranges and converts to
 * PDF/A. Many public methods follow one path: open a PDFDoc from a file or a copy of it, write
 * content with an ElementBuilder and an ElementWriter between Begin and End on a page, then
 * SaveAndClose into a new randomly named file in the working folder, optionally run SaveAsPdfA,
 * and return that path. Each step therefore leaves a fresh file behind and does not overwrite its
 * input. FindTexte and FindDateActe store the font of the matched line in the static FONTPDF_NAME
 * and FONTPDF_SIZE fields. FontName and FontSize read those fields, so text written with the
 * default font follows whatever the last search found, in whichever document it ran.
 */
namespace Ralbenex.GALRONEX.PDF.PDFNet
{
    using pdftron;
    using pdftron.Common;
    using pdftron.PDF;
    using pdftron.PDF.Annots;
    using pdftron.SDF;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    using Ralbenex.GALRONEX.Common;
    using Ralbenex.GALRONEX.Common.Extensions;
    using Ralbenex.GALRONEX.Common.Image;
    using Ralbenex.GALRONEX.Common.Redaction;
    using Ralbenex.GALRONEX.Modele.CommonModel;
    using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
    using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
    using Ralbenex.GALRONEX.Modele.Enumerations;
    using Ralbenex.GALRONEX.Interfaces;
    using Ralbenex.GALRONEX.Common.Models;
    using Ralbenex.GALRONEX.Modele.Evenements;
    using Ralbenex.GALRONEX.Preferences;


    /// <summary>
    /// Every member is static, so the FONTPDF fields and the cached script font path are shared by
    /// all callers and all documents handled in the process.
    /// </summary>
    public static class PDFHelper
    {
        #region Propriétés

        /// <summary>
        /// Nom de la police de caractères trouvée dans le document : Arial par exemple
        /// </summary>
        public static string FONTPDF_NAME;

        /// <summary>
        /// Taille de la police de caractères trouvée dans le document
        /// </summary>
        public static double FONTPDF_SIZE;

        /// <summary>
        /// Chemin du fichier de police manuscrite (ttf) situé dans le dossier de l'assembly.
        /// </summary>
        private static string _fontScriptPath = null;
        /// <summary>
        /// Builds the path of the script font file on first read, next to the executing assembly,
        /// and caches it in _fontScriptPath. The file's existence is not checked here;
        /// CreatePDFNetFontScript loads the font from this path, and that font draws the
        /// handwritten mention in the signature frame.
        /// </summary>
        public static string FontScriptPath
        {
            get
            {
                // The path is recomputed only while the cache is null, empty or whitespace, so
                // after the first read the same string is returned.
                if (string.IsNullOrWhiteSpace(_fontScriptPath))
                {
                    string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    _fontScriptPath = Path.Combine(path, "segoesc.ttf");
                }
                return _fontScriptPath;
            }
        }

        #endregion

        #region CadreSignature

        /// <summary>
        /// Runs the test stamp in at most two passes. The first pass starts with the flag false; if
        /// the frame did not fit above the limit, the inner call sets the flag and returns, and the
        /// second pass appends a blank page before stamping again. The flag from the second pass is
        /// not checked.
        /// </summary>
        public static void StampCadreSignatureTest(bool avecMention)
        {
            bool cadreHorsLimite = false;
            StampCadreSignatureTest(avecMention, ref cadreHorsLimite);
            if (cadreHorsLimite)
                StampCadreSignatureTest(avecMention, ref cadreHorsLimite);
        }
        /// <summary>
        /// Test version of the stamping flow on a fixed file path: creates a one-page A4 document
        /// there if the file is missing, stamps a frame filled with sample texts on its last page,
        /// and copies the PDF/A result back over the fixed file, so repeated runs stack frames on
        /// the same document.
        /// </summary>
        public static void StampCadreSignatureTest(bool avecMention, ref bool cadreHorsLimite)
        {
            string workingFolderDefault = "C:\\Temp\\result13.pdf";
            // The dummy page must be pushed into the document before saving, because CreatePageA4
            // only creates the page.
            if (!File.Exists(workingFolderDefault))
            {
                using (PDFDoc dummy = new PDFDoc())
                {
                    Page page = CreatePageA4(dummy);
                    dummy.PagePushBack(page);
                    dummy.Save(workingFolderDefault, SDFDoc.SaveOptions.e_remove_unused);
                }
            }
            string path = workingFolderDefault;
            // On the retry pass the stamp goes onto a copy that has one extra blank page, so the
            // frame can start at the top of a fresh page.
            if (cadreHorsLimite)
                path = AddPagePushBack("C:\\Temp\\", path);
            try
            {
                using (PDFDoc pdfDoc = new PDFDoc(path))
                {
                    using (ElementBuilder builder = new ElementBuilder())
                    {
                        using (ElementWriter writer = new ElementWriter())
                        {
                            // Page numbers are 1-based, so the page count is also the number of
                            // the last page.
                            Page lastPage = pdfDoc.GetPage(pdfDoc.GetPageCount());
                            writer.Begin(lastPage);
                            builder.Reset();

                            double margeLeftRight = 50;
                            double marginBottom = 50;

                            // PDF y grows upward, so page height minus the margin is the highest
                            // start position; when an annotation already exists, the new frame
                            // starts below the lowest one instead, so successive stamps stack down
                            // the page.
                            double posTop = lastPage.GetPageHeight() - marginBottom; // Le bas de page
                            Rect lastCadreSignature = FindLastCadreSignature(lastPage);
                            if (lastCadreSignature != null)
                                posTop = Math.Min(lastCadreSignature.y2, lastCadreSignature.y1) - margeLeftRight;

                            List<string> mention = null; ;
                            if (avecMention)
                                mention = new List<string> { "Mention de monsieur X", "A PDF text object consists of operators that can show text strings, move the text position, and set text state and certain other parameters. In addition, there are three parameters that are defined only within a text object and do not persist from one text object to the next: Tm, the text matrix, Tlm, the text line matrix, Trm, the text rendering matrix, actually just an intermediate result that combines the effects of text state parameters, the text matrix (Tm), and the current transformation matrix. FIN" };
                            List<string> valuesGauche = new List<string> { "Maitre DUPONT Jean a signé", "A Saint Jean de La Ruelle", "Le vingt neuf décembre 2019" };
                            Rect cadreSignature = null;
                            Rect espaceSignature = null;
                            DessinerCadreSignature(
                                pdfDoc,
                                lastPage,
                                builder, writer,
                                mention,
                                valuesGauche, posTop, margeLeftRight, "Arial", 12, null,
                                ref cadreHorsLimite, ref cadreSignature, ref espaceSignature);
                            // On overflow the method returns without saving; the document is
                            // disposed and the drawn content is lost, which the two-pass wrapper
                            // relies on.
                            if (cadreHorsLimite)
                                return;

                            writer.End();
                            string workingFolder = SaveAndClose(pdfDoc, "C:\\Temp");
                            string newPdf = SaveAsPdfA("C:\\Temp", workingFolder);

                            // Overwriting the fixed file with the converted result lets the next
                            // test run find this frame's annotations and stack below them.
                            File.Copy(newPdf, workingFolderDefault, true);
                        }
                    }
                }
            }
            catch (PDFNetException ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Stamps a signature frame on the last page, in at most two passes. If the first pass
        /// reports that the frame goes below the limit, it returns null and the second pass appends
        /// a blank page and stamps there. The returned path is null only when the second pass also
        /// overflows. pagePdfHeight is always set; the boxes and preview are set only when a
        /// preview is requested.
        /// </summary>
        public static string StampCadreSignature(string workingFolder, string sourcePath, CadreSignatureContent cadreSignatureContent, byte[] imageSignature, bool saveAsPdfa, bool getLastPagePreview, double dpiPagePreview, ref double pagePdfHeight, ref ImageFromFile lastPagePreview, ref PdfBox cadreSignatureBox, ref PdfBox espaceSignatureBox)
        {
            bool cadreHorsLimite = false;
            string pdf = StampCadreSignature(workingFolder, sourcePath, cadreSignatureContent, imageSignature, saveAsPdfa, getLastPagePreview, dpiPagePreview, ref cadreHorsLimite, ref pagePdfHeight, ref lastPagePreview, ref cadreSignatureBox, ref espaceSignatureBox);
            if (cadreHorsLimite)
                pdf = StampCadreSignature(workingFolder, sourcePath, cadreSignatureContent, imageSignature, saveAsPdfa, getLastPagePreview, dpiPagePreview, ref cadreHorsLimite, ref pagePdfHeight, ref lastPagePreview, ref cadreSignatureBox, ref espaceSignatureBox);
            return pdf;
        }

        /// <summary>
        /// Draws one signature frame on the last page of the source (or of a copy with an extra
        /// page on the retry pass). Steps: pick the start height from the margins and any existing
        /// frame annotation, build the mention lines (title then mention) only when a handwritten
        /// mention exists, build the left column from the label, the place and each line of the
        /// formatted date, draw, close the writer, then either return null on overflow or save,
        /// optionally convert to PDF/A, and optionally render a preview of the last page.
        /// </summary>
        private static string StampCadreSignature(string workingFolder, string recueilPath, CadreSignatureContent cadreSignatureContent, byte[] imageSignature, bool saveAsPdfa, bool getLastPagePreview, double dpiPagePreview, ref bool cadreHorsLimité, ref double pagePdfHeight, ref ImageFromFile lastPagePreview, ref PdfBox cadreSignatureBox, ref PdfBox espaceSignatureBox)
        {
            string path = recueilPath;
            if (cadreHorsLimité)
                path = AddPagePushBack(workingFolder, recueilPath);

            using (PDFDoc pdfDoc = new PDFDoc(path))
            {
                using (ElementBuilder builder = new ElementBuilder())
                {
                    using (ElementWriter writer = new ElementWriter())
                    {
                        Font pdfnetFont = CreatePDFNetFont(pdfDoc, cadreSignatureContent.PoliceName);
                        Font pdfnetFontScript = CreatePDFNetFontScript(pdfDoc);
                        int lastNumPage = pdfDoc.GetPageCount();
                        Page lastPage = pdfDoc.GetPage(lastNumPage);
                        pagePdfHeight = lastPage.GetPageHeight();
                        writer.Begin(lastPage);
                        builder.Reset();

                        double borderMargeLeftRight = 14.173236;//5 mm
                        double marginBottom = 42.519708;//15 mm
                        // A document whose last page is also its first page keeps a larger bottom
                        // margin than multi-page documents.
                        if (lastNumPage == 1)
                            marginBottom = 113.385888;//40 mm
                        double hauteurCadreMax = 170.078832;//60 mm

                        double posTop = lastPage.GetPageHeight() - marginBottom; // Le bas de page
                        Rect lastCadreSignature = FindLastCadreSignature(lastPage);
                        // Existing frames are Link annotations added by DrawRectangle; the new
                        // frame starts one border margin below the lowest of them.
                        if (lastCadreSignature != null)
                            posTop = Math.Min(lastCadreSignature.y2, lastCadreSignature.y1) - borderMargeLeftRight;

                        List<string> mention = new List<string>();
                        if (!string.IsNullOrWhiteSpace(cadreSignatureContent.MentionManuscrite))
                        {
                            mention.Add(cadreSignatureContent.IntituleMentionDansCadreSignature);
                            mention.Add(cadreSignatureContent.MentionManuscrite);
                        }
                        List<string> valuesGauche = new List<string> { cadreSignatureContent.EtTextIntituleDansCadreSignature, cadreSignatureContent.LieuSignature };
                        var date = cadreSignatureContent.DateSignatureFormattee;
                        // Splitting with StringSplitOptions.None keeps empty entries, so a blank
                        // line inside the formatted date becomes an empty line in the left column;
                        // a date with one line break yields two column lines.
                        var values = date.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).ToList();
                        valuesGauche.AddRange(values);

                        string fontName = cadreSignatureContent.PoliceName;
                        int policeSize = cadreSignatureContent.PoliceSize;
                        Rect cadreSignature = null;
                        Rect espaceSignature = null;
                        // The value passed in the marginBottom slot is the lowest y the right box
                        // may reach; DessinerCadreSignature raises the overflow flag when either
                        // of the box's y values is below it.
                        DessinerCadreSignature(
                            pdfDoc,
                            lastPage,
                            builder, writer,
                            mention,
                            valuesGauche, posTop, hauteurCadreMax, fontName, policeSize, imageSignature,
                            ref cadreHorsLimité, ref cadreSignature, ref espaceSignature);
                        // The writer is closed before the overflow test so the page content stream
                        // is completed either way; on overflow the document is then disposed
                        // without being saved.
                        writer.End();
                        if (cadreHorsLimité)
                            return null;

                        string newPdf = SaveAndClose(pdfDoc, workingFolder);
                        if (saveAsPdfa)
                            newPdf = SaveAsPdfA(workingFolder, newPdf);
                        // The preview and boxes are read from the output file after any PDF/A
                        // conversion, so they match the file that is returned.
                        if (getLastPagePreview)
                        {
                            // Rect coordinates can come in either order, so each box is normalised
                            // to its lower y, its left x and absolute width and height before
                            // building the PdfBox.
                            double y1 = Math.Min(cadreSignature.y2, cadreSignature.y1);
                            double x1 = Math.Min(cadreSignature.x2, cadreSignature.x1);
                            double largeur = Math.Abs(cadreSignature.x2 - cadreSignature.x1);
                            double hauteur = Math.Abs(cadreSignature.y2 - cadreSignature.y1);
                            cadreSignatureBox = new PdfBox(y1, x1, new PdfSize(largeur, hauteur));
                            double y1espace = Math.Min(espaceSignature.y2, espaceSignature.y1);
                            double x1espace = Math.Min(espaceSignature.x2, espaceSignature.x1);
                            double largeurespace = Math.Abs(espaceSignature.x2 - espaceSignature.x1);
                            double hauteurespace = Math.Abs(espaceSignature.y2 - espaceSignature.y1);
                            espaceSignatureBox = new PdfBox(y1espace, x1espace, new PdfSize(largeurespace, hauteurespace));

                            // The ImageFromFile is built from the bitmap's file path while the
                            // bitmap is still alive; the bitmap object is disposed right after.
                            using (BitmapOSF bitmapChampSignature = PDFNetUtils.GeneratePreviewLastPage(workingFolder, newPdf, dpiPagePreview))
                            {
                                lastPagePreview = new ImageFromFile(bitmapChampSignature.Chemin);
                            }
                        }

                        return newPdf;
                    }
                }
            }
        }

        /// <summary>
        /// Récupérer le rectangle de cadre de signature en bas de page. Retourne null sinon.
        /// </summary>
        /// <param name="page">Une page pdf</param>
        /// <returns></returns>
        private static Rect FindLastCadreSignature(Page page)
        {
            // Returns the annotation with the lowest bottom edge on the page, whatever its type,
            // or null when the page has none. Example: annotations with bottoms at 500 and 300
            // give the one at 300; on equal bottoms the first one found is kept.
            int annotCount = page.GetNumAnnots();
            Rect lastCadreSignature = null;
            for (int i = 0; i < annotCount; ++i)
            {
                Annot currAnnot = page.GetAnnot(i);
                Rect rect = currAnnot.GetRect();
                // The first annotation seeds the search; later ones replace it only when their
                // lower y is strictly smaller.
                if (lastCadreSignature == null)
                    lastCadreSignature = rect;
                else if (Math.Min(lastCadreSignature.y2, lastCadreSignature.y1) > Math.Min(rect.y2, rect.y1))
                    lastCadreSignature = rect;
            }
            return lastCadreSignature;
        }

        /// <summary>
        /// Draws the frame as text plus rectangle annotations. An optional mention block in the
        /// script font spans the full width with its own box; below it the left column text is
        /// written in a narrower box that is at least heightCadre tall; a right box from the
        /// column's edge to the full width marks the signature space. The returned cadreSignature
        /// covers both lower boxes and espaceSignature is the right box. When the right box goes
        /// below marginBottom the overflow flag is set and no image is placed.
        /// </summary>
        private static void DessinerCadreSignature(
            PDFDoc doc,
            Page page,
            ElementBuilder eb, ElementWriter writer,
            List<string> mentionManuscrite,
            List<string> texteGauche, double posTop, double marginBottom, string policeName, int policeSize, byte[] imageSignature,
            ref bool cadreHorsLimite, ref Rect cadreSignature, ref Rect espaceSignature)
        {
            // Text widths are the box widths reduced by epsilon on each side, and text starts
            // epsilon to the right of the box edge, so text never touches the borders.
            int epsilon = 3;
            const double defaultWidth = 311.811192;
            double width = defaultWidth - epsilon * 2;
            double defaultWidthChampSignature = Ralbenex.GALRONEX.Common.MESURES.CADRE_SIGNATURE_LARGEUR_CASE_SIGNATAIRE * 0.393701 * Ralbenex.GALRONEX.Common.MESURES.PDF_UNIT;
            double widthChampSignature = defaultWidthChampSignature - epsilon * 2;
            double leftMargin = Ralbenex.GALRONEX.Common.MESURES.MARGE_HYPOTHECAIRE * 0.393701 * Ralbenex.GALRONEX.Common.MESURES.PDF_UNIT;
            double leftMarginEcriture = leftMargin + epsilon;
            double heightCadre = 113.385888;

            Font pdfFont = CreatePDFNetFont(doc, policeName);
            Font pdfFontScript = CreatePDFNetFontScript(doc);

            double pos_top = posTop;
            // Without a mention block, the frame's top edge sits 5 units above the text start.
            double cadre_startBBox_Y1 = posTop + 5;

            // An empty mention list and a null one are handled alike: no mention block is drawn.
            if (mentionManuscrite != null && mentionManuscrite.Any())
            {
                Element texteManuscrit = eb.CreateTextBegin(pdfFontScript, policeSize);
                Rect rect_BBoxParagraphManuscritFirst = null;
                Rect rect_BBoxParagraphManuscritLast = null;
                EcrireParagraphes(eb, writer, texteManuscrit, mentionManuscrite, width, leftMarginEcriture, posTop, out rect_BBoxParagraphManuscritFirst, out rect_BBoxParagraphManuscritLast);
                writer.WriteElement(eb.CreateTextEnd());
                // The mention box runs from the top of the first run's bounding box to 2 units
                // (plus 1 more in the Rect) below the bottom of the last run, across the full
                // frame width.
                double cadre_startBBox_Y1Manuscrit = Math.Max(rect_BBoxParagraphManuscritFirst.y2, rect_BBoxParagraphManuscritFirst.y1);
                double cadre_endBBox_Y1Manuscrit = Math.Min(rect_BBoxParagraphManuscritLast.y2, rect_BBoxParagraphManuscritLast.y1) - 2;
                double cadre_endBBox_Y2Manuscrit = leftMargin + defaultWidth;
                Rect rectCadreManuscrit = new Rect(leftMargin, cadre_startBBox_Y1Manuscrit, cadre_endBBox_Y2Manuscrit, cadre_endBBox_Y1Manuscrit - 1);
                DrawRectangle(doc, page, rectCadreManuscrit);

                // The left column then starts at the bottom of the mention text, and the lower
                // frame's top becomes the mention box's bottom edge, so the two boxes share a
                // border.
                pos_top = Math.Min(rect_BBoxParagraphManuscritLast.y2, rect_BBoxParagraphManuscritLast.y1);
                cadre_startBBox_Y1 = cadre_endBBox_Y1Manuscrit;
                cadreSignature = rectCadreManuscrit;
            }
            Element element = eb.CreateTextBegin(pdfFont, policeSize);
            Rect bbox_first = null;
            Rect bbox_last = null;
            // The left column wraps at the narrower column width; its start height is either
            // posTop or the bottom of the mention text.
            EcrireParagraphes(eb, writer, element, texteGauche, widthChampSignature, leftMarginEcriture, pos_top, out bbox_first, out bbox_last);

            double cadre_top_y1 = cadre_startBBox_Y1;
            double cadre_bottom_y1 = Math.Min(bbox_last.y2, bbox_last.y1);
            // Enforces the minimum frame height. Example: top at 700 and last line bottom at 640
            // give 60 units; heightCadre 113.39 minus 60 is 53.39, so the bottom moves down to
            // 586.61. When the text is taller, the bottom stays at the text.
            double diffHauteur = heightCadre - Math.Abs(cadre_bottom_y1 - cadre_top_y1);
            if (diffHauteur > 0)
                cadre_bottom_y1 -= diffHauteur;

            double cadre_right_x2 = leftMargin + defaultWidthChampSignature;
            // Left box: from the left margin to the column width, from the frame top to the
            // adjusted bottom.
            Rect rect1 = new Rect(leftMargin, cadre_top_y1, cadre_right_x2, cadre_bottom_y1);
            DrawRectangle(doc, page, rect1);
            // Both branches end with the left box's coordinates; in the null branch cadreSignature
            // is the same Rect object as rect1, so the x2 change below also applies to rect1 after
            // it has been drawn.
            cadreSignature = (cadreSignature == null) ? rect1 : new Rect(rect1.x1, rect1.y1, rect1.x2, rect1.y2);

            double espace_top_y1 = cadre_top_y1;
            double espace_bottom_y1 = Math.Min(rect1.y2, rect1.y1);
            double espace_left_x2 = leftMargin + defaultWidth;
            double espace_right_x2 = cadre_right_x2;
            // The right box starts 1 unit left of the column's right edge so the two borders
            // overlap, and it spans the same height as the left box.
            Rect rect2 = new Rect(espace_right_x2 - 1, espace_top_y1, espace_left_x2, espace_bottom_y1);
            DrawRectangle(doc, page, rect2);
            // Widening x2 to the right box's edge makes the returned frame cover the left column
            // and the signature space together.
            cadreSignature.x2 = rect2.x2;
            espaceSignature = rect2;

            // The text object opened for the left column is closed here, after the rectangle
            // annotations are attached; annotations are not part of the content stream, so this
            // order does not affect them.
            writer.Flush();
            writer.WriteElement(eb.CreateTextEnd());

            // Either y value of the right box is tested because Rect does not keep them ordered;
            // the bottom shared with the left box is what usually triggers the flag. Example:
            // limit 170.08 and box bottom at 150 set the flag and skip the image.
            cadreHorsLimite = (rect2.y1 < marginBottom || rect2.y2 < marginBottom);
            if (cadreHorsLimite)
                return;

            // The image is drawn at half its pixel size in PDF units and centred in the right box
            // when the box is larger in that direction; otherwise it starts at the box's corner.
            // Example: 300 by 150 pixels give 150 by 75 units; in a 200 by 120 box it shifts 25
            // right and 22.5 up.
            if (imageSignature != null)
            {
                Image diagimg = Image.Create(doc.GetSDFDoc(), imageSignature);
                double imgH = rect2.Height();
                double imgW = rect2.Width();
                // GetImageHeight and GetImageWidth return integers, so the halving is integer
                // division and an odd size loses half a unit.
                double imgH2 = diagimg.GetImageHeight() / 2;
                double imgW2 = diagimg.GetImageWidth() / 2;
                double x = rect2.x1;
                double y = rect2.y2;
                if (imgH > imgH2)
                    y += (imgH - imgH2) / 2;
                if (imgW > imgW2)
                    x += (imgW - imgW2) / 2;

                Element imgEmt = eb.CreateImage(diagimg, x, y, imgW2, imgH2);
                writer.WritePlacedElement(imgEmt);
            }
        }

        /// <summary>
        /// Insérer une image de signature apposée par le notaire dans le pdf.
        /// Retourne le chemin du pdf contenant la signature apposée.
        /// </summary>
        /// <param name="workingFolder">Le path du dossier de travail.</param>
        /// <param name="sourcePath">Le chemin du pdf.</param>
        /// <param name="signatureApposee">Le signature apposée par le notaire.</param>
        public static string InsertSignatureApposee(string workingFolder, string sourcePath, PdfImage signatureApposee)
        {
            // Works on a copy of the source in the working folder, places the image on the last
            // page, saves, and returns the PDF/A conversion; the copy and the intermediate file
            // stay in the folder.
            string path = NewPdfFileName(workingFolder);
            File.Copy(sourcePath, path, true);

            using (PDFDoc pdfDoc = new PDFDoc(path))
            {
                using (ElementBuilder eb = new ElementBuilder())
                {
                    using (ElementWriter writer = new ElementWriter())
                    {
                        Page lastPage = pdfDoc.GetPage(pdfDoc.GetPageCount());
                        writer.Begin(lastPage);
                        eb.Reset();

                        double height = lastPage.GetPageHeight();
                        // Emplacement.Top is measured from the page top, so it is flipped into PDF
                        // coordinates; the image's lower-left corner is placed at that height, so
                        // the image extends upward from it.
                        double y = height - signatureApposee.Emplacement.Top;
                        double x = signatureApposee.Emplacement.Left;

                        Image lesImage = Image.Create(pdfDoc.GetSDFDoc(), signatureApposee.Image.Chemin);
                        // The image is drawn at half its pixel dimensions, as in the signature
                        // frame.
                        Element imgEmt = eb.CreateImage(lesImage, x, y, lesImage.GetImageWidth() / 2, lesImage.GetImageHeight() / 2);
                        writer.WritePlacedElement(imgEmt);

                        writer.End();

                        string newPdf = SaveAndClose(pdfDoc, workingFolder);
                        return SaveAsPdfA(workingFolder, newPdf);
                    }
                }
            }
        }

        /// <summary>
        /// Création d'une nouvelle page PDF
        /// </summary>
        /// <param name="doc">Document PDF de travail</param>
        /// <returns>Une nouvelle page PDF</returns>
        public static Page CreatePageA4(PDFDoc doc)
        {
            // The page is created but not added to the document; callers must push it themselves.
            return doc.PageCreate(new Rect(0, 0, 595.275912, 841.8902184));
        }

        /// <summary>
        /// Writes lines of text into an open text object. The passed element must be a text-begin
        /// element: it gets a translation to (posLeft, posTop) and a 15-unit leading before being
        /// written. Each input line starts with a text new-line, so the first line sits one leading
        /// below posTop. Words are wrapped at paragrapheWidth. bbox_first takes the bounding box of
        /// the first word run created and bbox_last that of the last element handled. The caller
        /// must write the text-end element afterwards.
        /// </summary>
        public static void EcrireParagraphes(
            ElementBuilder eb, ElementWriter writer, Element element, List<string> lignes, double paragrapheWidth, double posLeft, double posTop,
            out Rect bbox_first, out Rect bbox_last)
        {
            bbox_first = null;
            bbox_last = new Rect();

            // Text position is set once on the text-begin element; every later line relies on
            // new-line operators and the leading to move down.
            Matrix2D m = new Matrix2D();
            m.Translate(posLeft, posTop);
            element.SetTextMatrix(m);
            element.GetGState().SetLeading(15);
            writer.WriteElement(element);

            foreach (string lignePara in lignes)
            {
                int txt_len = lignePara.Length;
                int begin = 0;
                int end;
                double paragrapheCurrentWidth = 0;

                // The empty run after the new-line makes an empty input line still produce a line
                // of vertical space.
                writer.WriteElement(eb.CreateTextNewLine());
                element = eb.CreateTextRun("");
                writer.WriteElement(element);

                while (begin < txt_len)
                {
                    // Each word keeps its trailing space, and the last word takes the rest of the
                    // line. Example: "Le vingt" gives "Le " (0 to 2) and then "vingt" (3 to 7).
                    end = lignePara.IndexOf(' ', begin);
                    if (end < 0)
                        end = txt_len - 1;

                    string mot = lignePara.Substring(begin, end - begin + 1);

                    element = eb.CreateTextRun(mot);
                    if (bbox_first == null)
                    {
                        bbox_first = new Rect();
                        element.GetBBox(bbox_first);
                    }

                    // A word is added while the running width stays strictly below the limit;
                    // otherwise a new line starts with that word alone, and the width restarts at
                    // its length, so a word wider than the column is never split.
                    if (paragrapheCurrentWidth + element.GetTextLength() < paragrapheWidth)
                    {
                        writer.WriteElement(element);
                        paragrapheCurrentWidth += element.GetTextLength();
                    }
                    else
                    {
                        writer.WriteElement(eb.CreateTextNewLine());
                        mot = lignePara.Substring(begin, end - begin + 1);
                        element = eb.CreateTextRun(mot);
                        paragrapheCurrentWidth = element.GetTextLength();
                        writer.WriteElement(element);
                    }

                    begin = end + 1;
                }
            }
            // With an empty lines list, bbox_first stays null and bbox_last comes from the
            // text-begin element itself.
            element.GetBBox(bbox_last);
        }

        /// <summary>
        /// Frame borders are Link annotations with highlighting turned off and a refreshed
        /// appearance, not page content. FindLastCadreSignature, CalculerZoneUtile and
        /// CompileAnnotations all see them later through the page's annotation list.
        /// </summary>
        private static void DrawRectangle(PDFDoc doc, Page page, Rect rect)
        {
            Link annotation = Link.Create(doc.GetSDFDoc(), rect);
            annotation.SetHighlightingMode(Link.HighlightingMode.e_none);
            annotation.RefreshAppearance();
            page.AnnotPushBack(annotation);
        }

        #endregion

        #region Imagelastpage

        /// <summary>
        /// Inserer une image dans une page pdf
        /// </summary>
        /// <param name="pdfSourcePath">Le chemin du fichier pdf</param>
        /// <param name="imageToInsert">Une image pdf à inserer</param>
        /// <returns>Le chemin du pdf destination</returns>
        public static string InsererImageLastPage(string workingFolder, string pdfSourcePath, PdfImage imageToInsert, double calibrageX, double calibrageY)
        {
            // Opens the source directly and saves to a new file, so the source on disk keeps its
            // content; the image goes on the last page, placed by Matrix2DFromEmplacement.
            using (PDFDoc pdfDoc = new PDFDoc(pdfSourcePath))
            {
                pdfDoc.InitSecurityHandler();
                int numLastPage = pdfDoc.GetPageCount();
                PageIterator lastPageIterator = pdfDoc.GetPageIterator(numLastPage);
                InsererImage(pdfDoc, lastPageIterator.Current(), imageToInsert, calibrageX, calibrageY);
                return SaveAndClose(pdfDoc, workingFolder);
            }
        }

        /// <summary>
        /// Appends a blank page with the same media box as the current last page, or a page with
        /// default size when no last page is returned, and saves the result as a new file.
        /// </summary>
        public static string AddPagePushBack(string workingFolder, string pdfPath)
        {
            using (PDFDoc pdfDoc = new PDFDoc(pdfPath))
            {
                pdfDoc.InitSecurityHandler();
                PageIterator iterator_last = pdfDoc.GetPageIterator(pdfDoc.GetPageCount());
                Page lastPage = iterator_last.Current();
                // The null test covers a document with no pages.
                if (lastPage != null)
                {
                    Page newLastPage = pdfDoc.PageCreate(lastPage.GetMediaBox());
                    pdfDoc.PagePushBack(newLastPage);
                }
                else
                {
                    Page newLastPage = pdfDoc.PageCreate();
                    pdfDoc.PagePushBack(newLastPage);
                }

                return SaveAndClose(pdfDoc, workingFolder);
            }
        }

        /// <summary>
        /// Same as AddPagePushBack but inserts the blank page before the first page, sized like the
        /// first page.
        /// </summary>
        private static string AddPagePushFront(string workingFolder, string pdfPath)
        {
            using (PDFDoc pdfDoc = new PDFDoc(pdfPath))
            {
                pdfDoc.InitSecurityHandler();
                PageIterator iterator_first = pdfDoc.GetPageIterator(1);
                Page firstPage = iterator_first.Current();
                if (firstPage != null)
                {
                    Page newFirstPage = pdfDoc.PageCreate(firstPage.GetMediaBox());
                    pdfDoc.PagePushFront(newFirstPage);
                }
                else
                {
                    Page newFirstPage = pdfDoc.PageCreate();
                    pdfDoc.PagePushFront(newFirstPage);
                }

                return SaveAndClose(pdfDoc, workingFolder);
            }
        }

        /// <summary>
        /// Places a bitmap on the page selected by y, where y counts upward from the bottom of the
        /// last page through the pages before it. Example: two pages 842 tall and y 1000: the last
        /// page gives 842, still below 1000, so the first page is chosen and the image sits at 1000
        /// minus 1684 plus 842, that is 158 on page 1. When y exceeds the total height, the source
        /// path is returned unchanged.
        /// </summary>
        public static string InsererSignaturePng(string workingFolder, string pdfSourcePath, BitmapOSF imageToInsert, double x, double y, int pageNumber)
        {
            using (PDFDoc pdfDoc = new PDFDoc(pdfSourcePath))
            {
                pdfDoc.InitSecurityHandler();
                double currentHeight = 0;
                double height = y;
                int numPage = pdfDoc.GetPageCount() + 1;
                // A positive y is needed for the loop to run and select a page.
                while (currentHeight < height)
                {
                    numPage--;
                    if (numPage == 0)
                        return pdfSourcePath;
                    double pageHeight = pdfDoc.GetPage(numPage).GetPageHeight();
                    currentHeight = currentHeight + pageHeight;
                }
                Page page = pdfDoc.GetPage(numPage);

                // Width in PDF units is the pixel width times 77 divided by the bitmap's
                // resolution. Example: 300 pixels at 150 give 154.
                double newImageWidth = imageToInsert.Largeur * 77 / imageToInsert.HResolution;
                double newImageHeight = imageToInsert.Hauteur * 77 / imageToInsert.VResolution;

                // Converts the cumulative height back to a y on the chosen page by removing the
                // heights of the pages after it.
                double ypdf = height - currentHeight + page.GetPageHeight();
                double xpdf = x;
                Matrix2D matrix2D = new Matrix2D(newImageWidth, 0, 0, newImageHeight, xpdf, ypdf);
                // next, write the image to the page as an image
                InsererImage(pdfDoc, page, imageToInsert, matrix2D);

                return SaveAndClose(pdfDoc, workingFolder);
            }
        }

        #endregion

        #region PagesPDF

        /// <summary>
        /// Every save goes to a new random file name, so earlier files in the folder are never
        /// overwritten; the document is closed here, so callers must not use it afterwards.
        /// </summary>
        internal static string SaveAndClose(PDFDoc pdfDoc, string workingFolder)
        {
            string path = NewPdfFileName(workingFolder);
            pdfDoc.Save(path, SDFDoc.SaveOptions.e_compatibility);
            pdfDoc.Close();
            return path;
        }

        /// <summary>
        /// Converts into a new file and returns its path when the converter reports no errors.
        /// Otherwise it throws an Exception whose inner exception message joins the non-null error
        /// descriptions with " *** " (two errors A and B give "A *** B"); the inner exception is
        /// null when every entry is null.
        /// </summary>
        public static string SaveAsPdfA(string workingFolder, string pdfFile)
        {
            string path = NewPdfFileName(workingFolder);
            Ralbenex.Common.PDFNet.PDFA.PDFAHelper pdfa = Ralbenex.Common.PDFNet.PDFA.PDFAHelper.Create();
            List<Ralbenex.Common.PDFNet.PDFA.Erreurs> errList;
            pdfa.Convertir(pdfFile, path, true, out errList);
            // A null error list is treated as success, the same as an empty one.
            if (errList == null || errList.Count == 0)
                return path;
            // sbReply stays null until the first non-null error so that the separator goes only
            // between descriptions.
            StringBuilder sbReply = null;
            foreach (Ralbenex.Common.PDFNet.PDFA.Erreurs erreur in errList)
            {
                if (erreur != null)
                {
                    if (sbReply != null)
                        sbReply.Append(" *** ");
                    else
                        sbReply = new StringBuilder();
                    sbReply.Append(erreur.Description());
                }
            }
            Exception ex = null;
            if (sbReply != null)
                ex = new Exception(sbReply.ToString());
            throw new Exception("L'enregistrement du document au format PDF/A a échoué.", ex);
        }

        /// <summary>
        /// GetRandomFileName returns a random name with a random extension, which ChangeExtension
        /// replaces with .pdf; no file is created here.
        /// </summary>
        public static string NewPdfFileName(string folder)
        {
            return Path.ChangeExtension(Path.Combine(folder, Path.GetRandomFileName()), "pdf");
        }

        /// <summary>
        /// Turns a screen-space placement into an image matrix. The emplacement is first scaled in
        /// place by the bitmap resolution over SCREEN_DPI, so the caller's PdfBox is modified and
        /// calling twice with it compounds the scaling. In the ratio formulas largeurPx and
        /// hauteurPx cancel out, leaving calibrageX times dpix times 21 over pageWidth times INCH
        /// (and likewise with 29.7 for height); a zero emplacement size still makes the result NaN.
        /// Position and size are then the pixel values divided by these ratios.
        /// </summary>
        private static Matrix2D Matrix2DFromEmplacement(Page page, Image image, BitmapOSF bitmapOSF, PdfBox emplacement, double calibrageX, double calibrageY)
        {
            float dpix = (float)bitmapOSF.HResolution;
            float dpiy = (float)bitmapOSF.VResolution;
            double pageWidthCM = page.GetPageWidth();
            double pageHeightCM = page.GetPageHeight();
            int imageHeightPx = image.GetImageHeight();
            int imageWidthPx = image.GetImageWidth();
            // Width and height are written back into emplacement.Size, the same object the caller
            // passed.
            emplacement.Size.Width = emplacement.Size.Width * dpix / Ralbenex.GALRONEX.Common.MESURES.SCREEN_DPI;
            emplacement.Size.Height = emplacement.Size.Height * dpiy / Ralbenex.GALRONEX.Common.MESURES.SCREEN_DPI;
            emplacement.Left = emplacement.Left * dpix / Ralbenex.GALRONEX.Common.MESURES.SCREEN_DPI;
            emplacement.Top = emplacement.Top * dpiy / Ralbenex.GALRONEX.Common.MESURES.SCREEN_DPI;
            double largeurPx = emplacement.Size.Width;
            double hauteurPx = emplacement.Size.Height;
            // Depends only on the calibration, resolution and page size once simplified; a larger
            // calibrageX yields a larger ratio and so a smaller image on the page.
            double ratioWidth = 1 / ((pageWidthCM / 21) * ((largeurPx / calibrageX / dpix) * Ralbenex.GALRONEX.Common.MESURES.INCH) / largeurPx);
            double ratioHeight = 1 / ((pageHeightCM / 29.7) * ((hauteurPx / calibrageY / dpiy) * Ralbenex.GALRONEX.Common.MESURES.INCH) / hauteurPx);
            double leftTmp = emplacement.Left / ratioWidth;
            // Top is measured from the page top, so the image's pixel height is added and the
            // result is subtracted from the page height to give the image's lower edge in PDF
            // coordinates.
            double topTmp = pageHeightCM - ((emplacement.Top + imageHeightPx) / ratioHeight);
            double widthTmp = imageWidthPx / ratioWidth;
            double heightTmp = imageHeightPx / ratioHeight;
            return new Matrix2D(widthTmp, 0, 0, heightTmp, leftTmp, topTmp);
        }

        /// <summary>
        /// Loads the image file into the document, computes its matrix from the placement and
        /// calibration, and appends it to the page content between writer Begin and End.
        /// </summary>
        private static void InsererImage(PDFDoc pdfDoc, Page page, PdfImage imageToInsert, double calibrageX, double calibrageY)
        {
            using (ElementBuilder builder = new ElementBuilder())
            {
                using (ElementWriter writer = new ElementWriter())
                {
                    writer.Begin(page);

                    Image image = Image.Create(pdfDoc.GetSDFDoc(), imageToInsert.Image.Chemin);
                    Matrix2D matrix2D = Matrix2DFromEmplacement(page, image, imageToInsert.Image, imageToInsert.Emplacement, calibrageX, calibrageY);

                    // next, write the image to the page as an image
                    Element img = builder.CreateImage(image, matrix2D);

                    writer.WritePlacedElement(img);

                    writer.End();
                }
            }
        }

        /// <summary>
        /// Appends the image to the page with the given matrix; a PDFNetException is caught and
        /// dropped, so callers continue and save the document without knowing whether the image was
        /// added.
        /// </summary>
        public static void InsererImage(PDFDoc pdfDoc, Page page, BitmapOSF imageToInsert, Matrix2D matrix2D)
        {
            try
            {
                using (ElementBuilder builder = new ElementBuilder())
                {
                    using (ElementWriter writer = new ElementWriter())
                    {
                        writer.Begin(page);

                        Image image = Image.Create(pdfDoc.GetSDFDoc(), imageToInsert.Chemin);
                        Element img = builder.CreateImage(image, matrix2D);

                        writer.WritePlacedElement(img);

                        writer.End();
                    }
                }
            }
            catch (PDFNetException)
            {
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Replaces a bracketed placeholder on one page with a value. It finds the first word that
        /// starts or ends with the name, widens its box to the right, replaces text there with
        /// ContentReplacer, saves, optionally converts to PDF/A, then reopens the output and checks
        /// that the page text contains the value and no longer contains the name. Any failure is
        /// logged and returns false; newPdfPath can still hold a written file in that case.
        /// </summary>
        public static bool SetChampValue(string workingFolder, string pdfPath, int numPage, string champName, string champValue, bool formatPDFA, out string newPdfPath)
        {
            // The name must begin with "[" and end with "]"; any other form throws before the
            // document is opened.
            if (!champName.StartsWith("[") || !champName.EndsWith("]"))
                throw new ApplicationException("Le nom du champ ne respecte pas le format [xxxx]");

            Ralbenex.GALRONEX.Modele.Evenements.Log.Trace.TraceInformation(string.Format("Affecter {0} à {1} sur la page {2}", champValue, champName, numPage), Preferences.Instance.TraceOSF);

            newPdfPath = null;
            bool changed = false;
            using (PDFDoc pdfDoc = new PDFDoc(pdfPath))
            {
                try
                {
                    pdfDoc.InitSecurityHandler();
                    Page page = pdfDoc.GetPage(numPage);
                    Rect rectValue;
                    // FindTexte also stores the matched line's font in the FONTPDF fields as a
                    // side effect.
                    changed = FindTexte(page, champName, out rectValue);
                    if (!changed)
                        throw new ApplicationException("Le texte recherché n'existe pas.");
                    // Mirrors the left position to the right side of the page so the replacement
                    // has the full line width. Example: a word at x 72 on a 595-wide page gets x2
                    // 523.
                    rectValue.x2 = page.GetPageWidth() - rectValue.x1;

                    // SaveAndClose runs inside this block, so the replacer is disposed after the
                    // document has been saved and closed.
                    using (ContentReplacer rp = new ContentReplacer())
                    {
                        rp.AddText(rectValue, champValue);
                        rp.Process(page);
                        newPdfPath = SaveAndClose(pdfDoc, workingFolder);
                    }

                    if (String.IsNullOrWhiteSpace(newPdfPath) || !File.Exists(newPdfPath))
                        throw new ApplicationException("Le pdf contenant la nouvelle valeur n'existe pas.");

                    // Convert pdf to pdfa. Impossible de modifier un pdfa
                    if (formatPDFA)
                        newPdfPath = SaveAsPdfA(workingFolder, newPdfPath);
                }
                catch (Exception ex)
                {
                    Ralbenex.GALRONEX.Modele.Evenements.Log.Trace.TraceException(ex, string.Format("Affecter {0} à {1} sur la page {2}", champValue, champName, numPage), Erreurs.PDF);
                    return false;
                }
                pdfDoc.Close();
            }

            // Not-found throws and returns false inside the catch, so reaching this point means
            // the field was found.
            if (changed)
            {
                // Verify if its okay
                if (!string.IsNullOrWhiteSpace(newPdfPath))
                {
                    using (PDFDoc pdfDoc = new PDFDoc(newPdfPath))
                    {
                        try
                        {
                            Page page = pdfDoc.GetPage(numPage);
                            using (TextExtractor te = new TextExtractor())
                            {
                                te.Begin(page);
                                string value = te.GetAsText(true);

                                // Verification runs on the extracted text of the saved output;
                                // after a PDF/A conversion this is the converted file.
                                if (!value.Contains(champValue))
                                    throw new ApplicationException("Le pdf ne contient pas la nouvelle valeur.");
                                if (value.Contains(champName))
                                    throw new ApplicationException("Le pdf contient encore le nom du champ PDF.");
                            }
                        }
                        catch (Exception ex)
                        {
                            Ralbenex.GALRONEX.Modele.Evenements.Log.Trace.TraceException(ex, string.Format("Affecter {0} à {1} sur la page {2}", champValue, champName, numPage), Erreurs.PDF);
                            return false;
                        }
                        pdfDoc.Close();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports whether page 1 holds a line with DATE_AN directly followed by a line with
        /// DATE_LE; any exception gives false. A match also updates the FONTPDF fields.
        /// </summary>
        public static bool FindDateActe(string pdfPath)
        {
            bool changed = false;
            using (PDFDoc pdfDoc = new PDFDoc(pdfPath))
            {
                try
                {
                    pdfDoc.InitSecurityHandler();
                    Page firstPage = pdfDoc.GetPage(1);
                    Rect rectAn;
                    Rect rectLe;
                    changed = FindDateActe(firstPage, out rectAn, out rectLe);
                }
                catch (Exception) { }
                pdfDoc.Close();
            }
            return changed;
        }

        /// <summary>
        /// Rewrites the two date lines on page 1 in two passes: first the text inside both found
        /// regions is replaced with empty strings and saved, then the new file is reopened and the
        /// two texts are written at the regions' corners. Callers are expected to have checked
        /// FindDateActe first, since the second pass opens the file produced by the first.
        /// </summary>
        public static string RemplacerChampsDateSignature(string workingFolder, string pdfPath, string texteAn, string texteLe, bool formatPDFA)
        {
            Rect rectAn;
            Rect rectLe;
            string newPdf = null;
            using (PDFDoc pdfDoc = new PDFDoc(pdfPath))
            {
                pdfDoc.InitSecurityHandler();
                Page firstPage = pdfDoc.GetPage(1);
                // The found rectangles stay valid for the second pass because the page geometry
                // does not change when text is blanked.
                if (FindDateActe(firstPage, out rectAn, out rectLe))
                {
                    using (ContentReplacer rp = new ContentReplacer())
                    {
                        rp.AddText(rectAn, string.Empty);
                        rp.AddText(rectLe, string.Empty);
                        rp.Process(firstPage);
                        newPdf = SaveAndClose(pdfDoc, workingFolder);
                    }
                }
            }

            using (PDFDoc pdfDoc = new PDFDoc(newPdf))
            {
                pdfDoc.InitSecurityHandler();
                Page firstPage = pdfDoc.GetPage(1);
                // FontName reads FONTPDF_NAME, which FindDateActe has just set from the matched
                // line, so the new text uses the font family detected there; FontSize comes from
                // FONTPDF_SIZE the same way.
                Font pdfnetFont = CreatePDFNetFont(pdfDoc);
                using (ElementWriter writer = new ElementWriter())
                {
                    writer.Begin(firstPage);
                    Rect mediabox = firstPage.GetMediaBox();

                    using (ElementBuilder builder = new ElementBuilder())
                    {
                        builder.Reset();
                        double paraWidth1 = firstPage.GetPageWidth();
                        WriteParagrapheInRegion(FontSize, texteAn, writer, builder, pdfnetFont, paraWidth1, rectAn);
                        WriteParagrapheInRegion(FontSize, texteLe, writer, builder, pdfnetFont, paraWidth1, rectLe);
                    }

                    writer.End();
                }
                newPdf = SaveAndClose(pdfDoc, workingFolder);
            }

            if (formatPDFA)
                return SaveAsPdfA(workingFolder, newPdf);
            return newPdf;
        }

        /// <summary>
        /// Écrit un texte à partir du coin d'une région de la page.
        /// </summary>
        /// <param name="fontSize">Taille de la police</param>
        /// <param name="texte">Le texte à écrire</param>
        /// <param name="writer">Le writer</param>
        /// <param name="builder">Le builder</param>
        /// <param name="pdfFont">Une fonte</param>
        /// <param name="paraWidth">Largeur du paragraphe</param>
        /// <param name="region">La région du document</param>
        private static void WriteParagrapheInRegion(double fontSize, string texte, ElementWriter writer, ElementBuilder builder, Font pdfFont, double paraWidth, Rect region)
        {
            // Writes one text starting at the region's (x1, y1) corner, adding words while their
            // total width stays below paraWidth. When a word does not fit, its run's text matrix
            // is reset to the region's corner and the width count restarts at that word.
            double height = Math.Abs(region.y2 - region.y1);
            Element element = builder.CreateTextBegin(pdfFont, fontSize);
            Matrix2D m = new Matrix2D();
            m.Translate(region.x1, region.y1);
            element.SetTextMatrix(m);
            writer.WriteElement(element);

            string txt = texte; // string with the rest of the paragraph
            int txt_len = txt.Length;
            int begin = 0;
            int end;
            double paragrapheCurrentWidth = 0;

            while (begin < txt_len)
            {
                end = txt.IndexOf(' ', begin);
                if (end < 0) end = txt_len - 1;
                string word = txt.Substring(begin, end - begin + 1);

                element = builder.CreateTextRun(word);

                // Each word includes its trailing space, so measured widths include the spaces
                // between words.
                if (paragrapheCurrentWidth + element.GetTextLength() < paraWidth)
                {
                    writer.WriteElement(element);
                    paragrapheCurrentWidth += element.GetTextLength();
                }
                else
                {
                    word = txt.Substring(begin, end - begin + 1);
                    element = builder.CreateTextRun(word);

                    // A fresh matrix is built here; reusing m would keep earlier changes.
                    m = new Matrix2D();
                    m.Translate(region.x1, region.y1);
                    element.SetTextMatrix(m);

                    paragrapheCurrentWidth = element.GetTextLength();
                    writer.WriteElement(element);
                }

                begin = end + 1;
            }

            writer.Flush();
            writer.WriteElement(builder.CreateTextEnd());
        }

        /// <summary>
        /// Fills page-count and recipient placeholders in a text. The count is converted to words
        /// with NombreToLettres, upper-cased, normalised with UnWordify and stripped of diacritics,
        /// and " PAGES" is appended. The recipient placeholder string depends on the LRA value and
        /// is replaced only when a recipient is given. All replacements are ordinal and
        /// case-sensitive.
        /// </summary>
        public static string ReplaceNbPagesEtDestinataire(Logiciel logiciel, string texte, int nbPages, string destinataireCopie)
        {
            string champNbPages = "XX PAGES";
            string champNumeroPage = "xnumeroPage";
            string champDestinataire = logiciel.LRA == LRA.Genapi ? "xdelivreA" : "XXXXX";
            NombreToLettres convertisseur = new NombreToLettres("mille");
            string nbPagesLettres = convertisseur.Convert(nbPages).Trim().ToUpper().UnWordify().RemoveDiacritics();
            // A word form ending in "UN" gets "E" appended, so it agrees with the following
            // "PAGES".
            if (nbPagesLettres.EndsWith("UN"))
                nbPagesLettres += "E";
            nbPagesLettres += " PAGES";
            texte = texte.Replace(champNbPages, nbPagesLettres);
            texte = texte.Replace(champNumeroPage, nbPages.ToString());
            // A null recipient leaves its placeholder in the text; an empty string removes it.
            if (destinataireCopie != null)
                texte = texte.Replace(champDestinataire, destinataireCopie);
            return texte;
        }

        /// <summary>
        /// For the LRA value tested here, the text's placeholders are filled and the whole document
        /// is rebuilt from that text; for other values the given text is not used and a fixed
        /// sentence with the page count in digits is appended under the last line of the existing
        /// document. Both paths return a PDF/A file.
        /// </summary>
        public static string FillMentionConformite(Logiciel logiciel, string workingFolder, string mentionConformitePath, string texte, int nbPages)
        {
            if (logiciel.LRA == LRA.Genapi)
            {
                texte = ReplaceNbPagesEtDestinataire(logiciel, texte, nbPages, null);
                return FillMentionCopieExecutoireOuConformite(workingFolder, mentionConformitePath, texte);
            }
            // The sentence holds nbPages in digits, unlike the word form built by
            // ReplaceNbPagesEtDestinataire.
            List<string> lignes = new List<string> { string.Format("Collationnée, délivrée et certifiée conforme à la minute par le Notaire soussigné établie sur {0} pages, sans renvoi ni mot nul.", nbPages) };
            return AjouterDernieresLignesWithCrlfAuto(workingFolder, mentionConformitePath, lignes);
        }

        /// <summary>
        /// Splits on any line break that StringReader.ReadLine recognises; null gives an empty
        /// sequence, "a\n\nb" gives "a", "" and "b", and a trailing break adds no empty line. The
        /// sequence is produced lazily.
        /// </summary>
        private static IEnumerable<string> SplitToLines(this string input)
        {
            if (input == null)
                yield break;

            using (StringReader reader = new StringReader(input))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    yield return line;
            }
        }

        /// <summary>
        /// Uses the template only for its layout: AnalysePages reads font, size and text area from
        /// a copy, every page is then removed, and pageContent is laid out line by line on new
        /// pages sized like the original first page. The last page in progress is pushed at the
        /// end, and the saved file is converted to PDF/A.
        /// </summary>
        public static string FillMentionCopieExecutoireOuConformite(string workingFolder, string documentPath, string pageContent)
        {
            string path = NewPdfFileName(workingFolder);
            File.Copy(documentPath, path, true);
            string newPdf;
            string fontName;
            double fontSize;
            double textLeading;
            Rect rectPage;
            // AnalysePages leaves textLeading at its default of 12, so line spacing does not
            // follow the template.
            AnalysePages(path, out fontName, out fontSize, out textLeading, out rectPage);
            using (PDFDoc pdfDoc = new PDFDoc(path))
            {
                pdfDoc.InitSecurityHandler();
                Rect mediaBox = pdfDoc.GetPage(1).GetMediaBox();
                // The size 1 of the System.Drawing font only identifies the family; the text size
                // comes from fontSize when the text is written.
                System.Drawing.Font systemFont = new System.Drawing.Font(fontName, 1f);
                Font pdfFont = Font.CreateTrueTypeFont(pdfDoc.GetSDFDoc(), systemFont, true, true);
                // The media box of page 1 was read before this loop, because afterwards the
                // document has no pages.
                while (pdfDoc.GetPageCount() > 0)
                    pdfDoc.PageRemove(pdfDoc.GetPageIterator(1));

                // Text starts at the text area's left edge and at the top of its highest line;
                // InsererLigne lowers the position by one leading before each line.
                Matrix2D nextMatrix = new Matrix2D(1, 0, 0, 1, rectPage.x1, rectPage.y1);
                Page newPage = pdfDoc.PageCreate(mediaBox);
                List<string> lignes = pageContent.UnWordify().SplitToLines().ToList();
                foreach (string ligne in lignes)
                {
                    InsererLigne(pdfDoc, mediaBox, rectPage, ligne, ref newPage, ref nextMatrix, pdfFont, fontSize, textLeading);
                }
                pdfDoc.PagePushBack(newPage);
                newPdf = SaveAndClose(pdfDoc, workingFolder);
            }
            return SaveAsPdfA(workingFolder, newPdf);
        }

        /// <summary>
        /// Lays out one line of text on the current page and starts new pages when needed. An empty
        /// line only moves down one leading. A non-empty line moves down one leading; if that lands
        /// below the area's bottom limit the whole line is carried over, otherwise
        /// InsererNewTextWithCrlf writes it with wrapping and returns any words that did not fit.
        /// Carried text makes the current page get pushed, a new page get created and the position
        /// reset to the top, then the method calls itself with that text.
        /// </summary>
        private static void InsererLigne(PDFDoc pdfDoc, Rect mediaBoxSourcePage, Rect rectNewPage, string ligne, ref Page newPage, ref Matrix2D nextMatrix, Font myFont, double fontSize, double textLeading)
        {
            if (ligne == null)
                return;

            // A null line returns before this test, so only "" reaches this branch.
            if (string.IsNullOrEmpty(ligne))
            {
                nextMatrix.m_v -= textLeading;
            }
            else
            {
                nextMatrix.m_v -= textLeading;
                string nextPageContent;
                // m_v is the vertical translation of the text matrix, that is, the baseline
                // height; rectNewPage.y2 holds the bottom limit computed by AnalysePages.
                if (nextMatrix.m_v < rectNewPage.y2)
                {
                    nextPageContent = ligne;
                }
                else
                {
                    Matrix2D currentMatrix = new Matrix2D(nextMatrix);
                    InsererNewTextWithCrlf(newPage, ligne, myFont, fontSize, currentMatrix, ref nextMatrix, textLeading, rectNewPage, out nextPageContent);
                }
                // The page being filled is not in the document until it is pushed here or at the
                // end of the caller.
                if (nextPageContent != null)
                {
                    pdfDoc.PagePushBack(newPage);
                    newPage = pdfDoc.PageCreate(mediaBoxSourcePage);
                    nextMatrix = new Matrix2D(1, 0, 0, 1, rectNewPage.x1, rectNewPage.y1);
                    InsererLigne(pdfDoc, mediaBoxSourcePage, rectNewPage, nextPageContent, ref newPage, ref nextMatrix, myFont, fontSize, textLeading);
                }
            }
        }

        /// <summary>
        /// Scans every page of the source and returns defaults (Arial, 12, leading 12) overridden
        /// by what the text shows. On each page the first line with words sets the font name, the
        /// size and the page height, so the last page with text wins. The text area is the union
        /// over all pages: left and right from the widest extents, y1 from the highest line top,
        /// and y2 mirrored as page height minus that top. Example: page 842 tall and highest top
        /// 780 give y1 780 and y2 62.
        /// </summary>
        private static void AnalysePages(string sourcePath, out string fontName, out double fontSize, out double textLeading, out Rect rectPage)
        {
            fontName = "Arial";
            fontSize = 12;
            textLeading = 12;
            rectPage = new Rect(-1, -1, -1, -1);
            double pageHeight = -1;
            using (PDFDoc pdfDoc = new PDFDoc(sourcePath))
            {
                pdfDoc.InitSecurityHandler();
                PageIterator iter = pdfDoc.GetPageIterator();
                while (iter.HasNext())
                {
                    using (TextExtractor te = new TextExtractor())
                    {
                        te.Begin(iter.Current());
                        // styleLu is reset for each page, so each page's first line overwrites the
                        // font read on earlier pages.
                        bool styleLu = false;
                        for (TextExtractor.Line line = te.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
                        {
                            if (line.GetNumWords() == 0)
                                continue;

                            Rect rectLigne = line.GetBBox();
                            if (!styleLu)
                            {
                                string styleFontName = line.GetStyle().GetFontName();
                                // Only names containing ARIAL, TIMES or CALIBRI (any case) are
                                // mapped; any other name keeps the previous value.
                                if (string.IsNullOrEmpty(styleFontName))
                                    fontName = "Arial";
                                else if (styleFontName.ToUpper().Contains("ARIAL"))
                                    fontName = "Arial";
                                else if (styleFontName.ToUpper().Contains("TIMES"))
                                    fontName = "Times";
                                else if (styleFontName.ToUpper().Contains("CALIBRI"))
                                    fontName = "Calibri";
                                double styleFontSize = line.GetStyle().GetFontSize();
                                // Sizes are rounded half away from zero; outside 10 to 14 they
                                // fall back to 12. Example: 9.4 gives 9, which becomes 12.
                                fontSize = (int)Math.Round(styleFontSize, MidpointRounding.AwayFromZero);
                                if (fontSize < 10 || fontSize > 14)
                                    fontSize = 12;
                                pageHeight = iter.Current().GetPageHeight();
                                styleLu = true;
                            }
                            double xMin = Math.Min(rectLigne.x1, rectLigne.x2);
                            double xMax = Math.Max(rectLigne.x1, rectLigne.x2);
                            double yMax = Math.Max(rectLigne.y1, rectLigne.y2);
                            // -1 marks an unset bound; y2 is recomputed together with y1 so the
                            // bottom limit mirrors the top margin.
                            if (rectPage.y1 < 0 || yMax > rectPage.y1)
                            {
                                rectPage.y1 = yMax;
                                rectPage.y2 = pageHeight - yMax;
                            }
                            if (rectPage.x1 < 0 || xMin < rectPage.x1)
                                rectPage.x1 = xMin;
                            if (rectPage.x2 < 0 || xMax > rectPage.x2)
                                rectPage.x2 = xMax;
                        }
                    }
                    iter.Next();
                }
            }
        }

        /// <summary>
        /// Writes one logical line as a text object on the page, starting at currentMatrixStart
        /// with the given leading, wrapping words at the text area width. A wrapped line is placed
        /// one leading lower; if that would go below the bottom limit, the text from the current
        /// word onward is returned in nextPageContent and writing stops. newMatrixEnd ends at the
        /// lowest baseline written, so the caller's next line continues below it.
        /// </summary>
        private static void InsererNewTextWithCrlf(Page page, string newTexte, Font myFont, double fontSize, Matrix2D currentMatrixStart, ref Matrix2D newMatrixEnd, double textLeading, Rect rectNewPage, out string nextPageContent)
        {
            nextPageContent = null;
            using (ElementWriter writer = new ElementWriter())
            {
                writer.Begin(page);
                using (ElementBuilder builder = new ElementBuilder())
                {
                    builder.Reset();
                    Element element = builder.CreateTextBegin(myFont, fontSize);
                    element.SetTextMatrix(currentMatrixStart);
                    element.GetGState().SetLeading(textLeading);
                    writer.WriteElement(element);

                    string txt = newTexte;
                    int txt_len = txt.Length;
                    int begin = 0;
                    double paragrapheCurrentWidth = 0;

                    // Stops as soon as text has been carried over, so no later word is written on
                    // this page.
                    while (begin < txt_len && nextPageContent == null)
                    {
                        int end = txt.IndexOf(' ', begin);
                        if (end < 0) end = txt_len - 1;
                        string word = txt.Substring(begin, end - begin + 1);

                        element = builder.CreateTextRun(word);
                        // The width limit is the text area width, from rectNewPage.x1 to x2.
                        if (paragrapheCurrentWidth + element.GetTextLength() < rectNewPage.x2 - rectNewPage.x1)
                        {
                            writer.WriteElement(element);
                            Matrix2D textMatrix = element.GetTextMatrix();
                            // A non-positive m_v counts as unset; otherwise only a lower baseline
                            // replaces the tracked end position.
                            if (newMatrixEnd.m_v <= 0 || newMatrixEnd.m_v > textMatrix.m_v)
                                newMatrixEnd = new Matrix2D(textMatrix);
                            paragrapheCurrentWidth += element.GetTextLength();
                        }
                        else
                        {
                            word = txt.Substring(begin, end - begin + 1);
                            element = builder.CreateTextRun(word);
                            // The new line's position comes from the fresh run's text matrix
                            // lowered by one leading.
                            Matrix2D newLineMatrix = element.GetTextMatrix();
                            newLineMatrix.m_v -= textLeading;
                            // The carried text starts at this word, so nothing written on the page
                            // is repeated on the next one.
                            if (newLineMatrix.m_v < rectNewPage.y2)
                            {
                                nextPageContent = txt.Substring(begin);
                            }
                            else
                            {
                                element.SetTextMatrix(newLineMatrix);
                                paragrapheCurrentWidth = element.GetTextLength();
                                writer.WriteElement(element);
                                newLineMatrix = element.GetTextMatrix();
                                if (newMatrixEnd.m_v <= 0 || newMatrixEnd.m_v > newLineMatrix.m_v)
                                    newMatrixEnd = new Matrix2D(newLineMatrix);
                            }
                        }

                        begin = end + 1;
                    }

                    writer.Flush();
                    writer.WriteElement(builder.CreateTextEnd());
                }
                writer.End();
            }
        }

        /// <summary>
        /// Appends lines of text below the lowest text line of the last page, on a copy of the
        /// document, then saves and converts to PDF/A. If the last page has no usable text line,
        /// the highest line of page 1 is used as the anchor instead, and if none exists there
        /// either an ApplicationException is thrown. When FindLastLigne fails with an exception it
        /// returns false, nothing is written, and the copy is still saved and converted.
        /// </summary>
        public static string AjouterDernieresLignesWithCrlfAuto(string workingFolder, string pdfPath, List<string> lignes)
        {
            string path = NewPdfFileName(workingFolder);
            File.Copy(pdfPath, path, true);
            string newPdf;
            lock (path)
            {
                using (PDFDoc pdfDoc = new PDFDoc(path))
                {
                    Page lastPage = pdfDoc.GetPage(pdfDoc.GetPageCount());
                    Rect rectLastLigne;
                    // FindLastLigne returns true with a null rectangle when no line qualifies, so
                    // the null case is tested separately.
                    if (lastPage != null && FindLastLigne(lastPage, out rectLastLigne))
                    {
                        if (rectLastLigne == null)
                        {
                            // The anchor comes from page 1 while the text is still written on the
                            // last page, so page 1's position decides where the text goes.
                            if (!FindFirstLigne(pdfDoc.GetPage(1), out rectLastLigne) || rectLastLigne == null)
                                throw new ApplicationException("Impossible d'ajouter du texte dans le document PDF. La dernière ligne de texte est introuvable.");
                        }
                        pdfDoc.InitSecurityHandler();
                        Font pdfnetFont = CreatePDFNetFont(pdfDoc);
                        using (ElementWriter writer = new ElementWriter())
                        {
                            writer.Begin(lastPage);
                            using (ElementBuilder builder = new ElementBuilder())
                            {
                                builder.Reset();
                                // The text width mirrors the anchor's left position on both sides.
                                // Example: page 595 wide and x1 70 give 455.
                                double paraWidth = lastPage.GetPageWidth() - rectLastLigne.x1 * 2;
                                int indexLigne = 0;
                                foreach (string ligne in lignes)
                                {
                                    // Empty entries and entries equal to a bare newline only move
                                    // the next text down one line.
                                    if (string.IsNullOrEmpty(ligne) || ligne.Equals(Environment.NewLine))
                                    {
                                        indexLigne++;
                                    }
                                    else
                                    {
                                        indexLigne++;
                                        WriteParagrapheAfterRegion(ligne, writer, builder, pdfnetFont, paraWidth, rectLastLigne, ref indexLigne);
                                    }
                                }
                            }
                            writer.End();
                        }
                    }
                    newPdf = SaveAndClose(pdfDoc, workingFolder);
                }
            }
            return SaveAsPdfA(workingFolder, newPdf);
        }

        /// <summary>
        /// Writes one paragraph below the anchor line, using FontSize for both text size and
        /// minimum line height. Line n sits at the anchor's y1 minus the line height times n plus
        /// one. Example: y1 100, line height 14 and index 1 give 100 minus 14 minus 14, that is 72.
        /// indexLigne is passed by reference, so wrapped lines advance the caller's count.
        /// </summary>
        private static void WriteParagrapheAfterRegion(string texte, ElementWriter writer, ElementBuilder builder, Font pdfFont, double paraWidth, Rect rectLastLigne, ref int indexLigne)
        {
            double hauteurLigne = Math.Abs(rectLastLigne.y2 - rectLastLigne.y1);
            if (hauteurLigne <= 0)
                hauteurLigne = FontSize;
            hauteurLigne = Math.Max(hauteurLigne, FontSize);
            Element element = builder.CreateTextBegin(pdfFont, FontSize);
            Matrix2D m = new Matrix2D();
            // The line height is the anchor's bounding-box height, raised to at least FontSize, so
            // larger anchor lines spread the appended lines further apart.
            m.Translate(rectLastLigne.x1, rectLastLigne.y1 - hauteurLigne - indexLigne * hauteurLigne);
            element.SetTextMatrix(m);
            writer.WriteElement(element);

            string txt = texte;
            int txt_len = txt.Length;
            int begin = 0;
            double paragrapheCurrentWidth = 0;

            while (begin < txt_len)
            {
                int end = txt.IndexOf(' ', begin);
                if (end < 0) end = txt_len - 1;
                string word = txt.Substring(begin, end - begin + 1);

                element = builder.CreateTextRun(word);

                if (paragrapheCurrentWidth + element.GetTextLength() < paraWidth)
                {
                    writer.WriteElement(element);
                    paragrapheCurrentWidth += element.GetTextLength();
                }
                else
                {
                    // Wrapping advances the shared line index before placing the word, so the next
                    // paragraph starts below the wrapped one.
                    indexLigne = indexLigne + 1;
                    word = txt.Substring(begin, end - begin + 1);
                    element = builder.CreateTextRun(word);

                    m = new Matrix2D();
                    m.Translate(rectLastLigne.x1, rectLastLigne.y1 - hauteurLigne - indexLigne * hauteurLigne);
                    element.SetTextMatrix(m);

                    paragrapheCurrentWidth = element.GetTextLength();
                    writer.WriteElement(element);
                }

                begin = end + 1;
            }

            writer.Flush();
            writer.WriteElement(builder.CreateTextEnd());
        }

        /// <summary>
        /// Uses FontName, so the family depends on the FONTPDF fields set by the last field or date
        /// search, and is Arial when none has set them.
        /// </summary>
        internal static Font CreatePDFNetFont(PDFDoc pdfDoc)
        {
            return CreatePDFNetFont(pdfDoc, FontName);
        }

        /// <summary>
        /// The System.Drawing font of size 1 only selects the family; both embedding flags passed
        /// to CreateTrueTypeFont are true.
        /// </summary>
        internal static Font CreatePDFNetFont(PDFDoc pdfDoc, string policeName)
        {
            System.Drawing.Font systemFont = new System.Drawing.Font(policeName, 1f);
            return Font.CreateTrueTypeFont(pdfDoc.GetSDFDoc(), systemFont, true, true);
        }

        /// <summary>
        /// Loads the font from the file path, with the same flags as CreatePDFNetFont.
        /// </summary>
        internal static Font CreatePDFNetFontScript(PDFDoc pdfDoc)
        {
            return Font.CreateTrueTypeFont(pdfDoc.GetSDFDoc(), FontScriptPath, true, true);
        }

        /// <summary>
        /// Copies every element of the source page to the target page, except text elements whose
        /// vertical extent contains both y values of the year or the day rectangle. For each of the
        /// two rectangles the leftmost such element is kept. When both were found, a new text
        /// object writes the year at the leftmost element's position and the day one line below.
        /// </summary>
        private static void EcrireDateActe(Page source, Page target, Rect rectChampAn, Rect rectChampLe, string texteAnnee, string texteJour, Font pdfFont, double policeSize)
        {
            using (ElementWriter writer = new ElementWriter())
            {
                using (ElementReader reader = new ElementReader())
                {
                    reader.Begin(source);
                    writer.Begin(target);
                    Element element;
                    Element elementAn = null;
                    Element elementLe = null;
                    Rect bboxAn = null;
                    Rect bboxLe = null;
                    Rect mediaBox = target.GetMediaBox();
                    while ((element = reader.Next()) != null)
                    {
                        bool copier = true;
                        Rect bbox = new Rect();
                        element.GetBBox(bbox);
                        double yMin = Math.Min(bbox.y1, bbox.y2);
                        double yMax = Math.Max(bbox.y1, bbox.y2);
                        // Only text-begin, text, text-end and new-line elements can be dropped;
                        // paths, images and forms on those lines are copied.
                        Element.Type type = element.GetType();
                        bool estTexte = type == Element.Type.e_text
                            || type == Element.Type.e_text_begin
                            || type == Element.Type.e_text_end
                            || type == Element.Type.e_text_new_line;
                        if (estTexte)
                        {
                            // The whole rectangle must lie within the element's vertical span; an
                            // element only partly overlapping the rectangle is copied.
                            if (rectChampAn.y1 >= yMin && rectChampAn.y1 <= yMax && rectChampAn.y2 >= yMin && rectChampAn.y2 <= yMax)
                            {
                                // Keeping the smallest x1 gives the start of the line, where the
                                // new text begins.
                                if (bboxAn == null || bbox.x1 < bboxAn.x1)
                                {
                                    bboxAn = bbox;
                                    elementAn = element;
                                }
                                copier = false;
                            }
                            else if (rectChampLe.y1 >= yMin && rectChampLe.y1 <= yMax && rectChampLe.y2 >= yMin && rectChampLe.y2 <= yMax)
                            {
                                if (bboxLe == null || bbox.x1 < bboxLe.x1)
                                {
                                    bboxLe = bbox;
                                    elementLe = element;
                                }
                                copier = false;
                            }
                        }
                        if (copier)
                        {
                            writer.WriteElement(element);
                        }
                    }
                    reader.End();

                    // With only one of the two lines found, the date text is dropped from the page
                    // and nothing replaces it.
                    if (elementAn != null && elementLe != null)
                    {
                        using (ElementBuilder builder = new ElementBuilder())
                        {
                            builder.Reset();
                            Matrix2D matrix = elementAn.GetTextMatrix();
                            double interligne = Math.Abs(bboxAn.y2 - bboxAn.y1);
                            if (interligne <= 0)
                                interligne = policeSize;
                            Element textBegin = builder.CreateTextBegin(pdfFont, policeSize);
                            writer.WriteElement(textBegin);
                            Element runAnnee = builder.CreateTextRun(texteAnnee);
                            // Keeps only the signs of the horizontal and vertical scale and drops
                            // shear and size, so the font size comes from policeSize. Example:
                            // (12, 0, 0, 12) becomes (1, 0, 0, 1).
                            if (matrix.m_a < 0)
                                matrix.m_a = -1;
                            else
                                matrix.m_a = 1;
                            matrix.m_b = 0;
                            matrix.m_c = 0;
                            if (matrix.m_d < 0)
                                matrix.m_d = -1;
                            else
                                matrix.m_d = 1;
                            matrix.m_h = bboxAn.x1;
                            // A negative vertical scale means a page drawn top-down, so the y
                            // value is flipped against the media box height.
                            if (matrix.m_d == -1)
                                matrix.m_v = mediaBox.Height() - bboxAn.y1;
                            else
                                matrix.m_v = bboxAn.y1;
                            runAnnee.SetTextMatrix(matrix);
                            writer.WriteElement(runAnnee);
                            runAnnee.GetGState().SetLeading(interligne);
                            writer.WriteElement(builder.CreateTextNewLine());
                            Element runJour = builder.CreateTextRun(texteJour);
                            writer.WriteElement(runJour);
                            writer.WriteElement(builder.CreateTextEnd());
                        }
                    }
                    writer.End();
                }
            }
        }

        #endregion

        #region Champs

        /// <summary>
        /// Returns the bounding box of the first word, in reading order, that starts or ends with
        /// value, and stores that line's font name and size in the FONTPDF fields. A null page, no
        /// match or any exception gives false with a null rectangle.
        /// </summary>
        private static bool FindTexte(Page page, string value, out Rect rectValue)
        {
            rectValue = null;
            bool found = false;
            try
            {
                if (page == null)
                    return false;
                using (TextExtractor te = new TextExtractor())
                {
                    te.Begin(page);
                    bool exit = false;
                    for (TextExtractor.Line line = te.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
                    {
                        if (!exit)
                        {
                            Rect bbox;
                            exit = SearchMot(line, value, out bbox);
                            if (exit)
                            {
                                rectValue = bbox;

                                TextExtractor.Style style = line.GetStyle();
                                if (style != null)
                                {
                                    FONTPDF_NAME = style.GetFontName();
                                    FONTPDF_SIZE = style.GetFontSize();
                                }

                                found = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return found;
        }

        /// <summary>
        /// Looks on page 1 for a line containing DATE_AN immediately followed by a line containing
        /// DATE_LE. The year rectangle gets x2 mirrored from its left position and both rectangles
        /// are raised 5 units; the day rectangle takes the year rectangle's x values. On success
        /// the FONTPDF fields take the day line's font.
        /// </summary>
        private static bool FindDateActe(Page page1, out Rect rectAn, out Rect rectLe)
        {
            rectAn = null;
            rectLe = null;
            bool find = false;
            try
            {
                if (page1 == null)
                    return false;
                using (TextExtractor te = new TextExtractor())
                {
                    te.Begin(page1);
                    bool exit = false;
                    for (TextExtractor.Line line = te.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
                    {
                        if (!exit)
                        {
                            Rect bbox;
                            // exit switches to true after a year line, so the next line is tested
                            // for DATE_LE instead.
                            exit = SearchMot(line, DATE_AN, out bbox);
                            if (exit)
                            {
                                rectAn = bbox;
                                // Mirrors the left position to the right side of the page.
                                // Example: x1 60 on a 595-wide page gives x2 535.
                                rectAn.x2 = page1.GetPageWidth() - rectAn.x1;
                                rectAn.y1 += 5;
                                rectAn.y2 += 5;
                            }
                        }
                        else
                        {
                            Rect bbox;
                            // Matching is by prefix or suffix after normalisation, so any word
                            // starting or ending with "LE", such as "LEQUEL", also counts.
                            if (SearchMot(line, DATE_LE, out bbox))
                            {
                                rectLe = bbox;
                                rectLe.x1 = rectAn.x1;
                                rectLe.x2 = rectAn.x2;
                                rectLe.y1 += 5;
                                rectLe.y2 += 5;
                                find = true;

                                TextExtractor.Style style = line.GetStyle();
                                if (style != null)
                                {
                                    FONTPDF_NAME = style.GetFontName();
                                    FONTPDF_SIZE = style.GetFontSize();
                                }
                                break;
                            }
                            else
                            {
                                // A year line not followed by a day line is discarded and the
                                // search restarts from the line after it.
                                rectAn = null;
                                exit = false;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return find;
        }

        // Recherche toutes les lignes de la dernière page en partant du bas la première ligne affichable. On retourne le rectangle de cette ligne.
        private static bool FindLastLigne(Page page, out Rect rectLastLigne)
        {
            // Keeps the line with the smallest y1 among lines whose height is below twice their
            // font size, which leaves out tall blocks. Returns true even when no line qualifies
            // and the rectangle stays null; only an exception gives false.
            rectLastLigne = null;

            try
            {
                using (TextExtractor te = new TextExtractor())
                {
                    te.Begin(page); // Read the page.

                    for (TextExtractor.Line line = te.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
                    {
                        TextExtractor.Style style = line.GetStyle();
                        if (style != null)
                        {
                            Rect rectLigne = line.GetBBox();
                            bool condition = Math.Abs(rectLigne.y2 - rectLigne.y1) < style.GetFontSize() * 2;
                            if (condition)
                            {
                                if (rectLastLigne == null || rectLigne.y1 < rectLastLigne.y1)
                                {
                                    rectLastLigne = line.GetBBox();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { return false; }
            // Callers must check the rectangle for null as well as the return value.
            return true;
        }

        /// <summary>
        /// Same filter as FindLastLigne, but keeps the line with the largest y1, which is the
        /// highest on the page.
        /// </summary>
        private static bool FindFirstLigne(Page page, out Rect rectFirstLigne)
        {
            rectFirstLigne = null;

            try
            {
                using (TextExtractor te = new TextExtractor())
                {
                    te.Begin(page); // Read the page.

                    for (TextExtractor.Line line = te.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
                    {
                        TextExtractor.Style style = line.GetStyle();
                        if (style != null)
                        {
                            Rect rectLigne = line.GetBBox();
                            bool condition = Math.Abs(rectLigne.y2 - rectLigne.y1) < style.GetFontSize() * 2;
                            if (condition)
                            {
                                if (rectFirstLigne == null || rectLigne.y1 > rectFirstLigne.y1)
                                {
                                    rectFirstLigne = line.GetBBox();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Returns the box of the first word on the line that starts or ends with motRecherche,
        /// ignoring case. Words are trimmed, passed through UnWordify and stripped of diacritics
        /// before the test, but motRecherche is used as given. Example: searching "[NOM]" matches
        /// the word "[NOM],".
        /// </summary>
        private static bool SearchMot(TextExtractor.Line line, string motRecherche, out Rect rect)
        {
            rect = null;
            for (TextExtractor.Word word = line.GetFirstWord(); word.IsValid(); word = word.GetNextWord())
            {
                string wordString = word.GetString();
                // Empty words stay empty and are skipped by the next test.
                if (!string.IsNullOrEmpty(wordString))
                    wordString = wordString.Trim().UnWordify().RemoveDiacritics();
                if (!string.IsNullOrEmpty(wordString))
                {
                    // Ordinal comparison without culture rules, so only simple case folding
                    // applies.
                    if ((wordString.StartsWith(motRecherche, StringComparison.OrdinalIgnoreCase) || wordString.EndsWith(motRecherche, StringComparison.OrdinalIgnoreCase)))
                    {
                        rect = word.GetBBox();
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region RechercheTest

        /// <summary>
        /// Joins the trimmed text of each page with a trailing space, in page order; a page whose
        /// extraction throws counts as empty. The result ends with a space when any page had text
        /// and is empty otherwise.
        /// </summary>
        public static string GetAsTxt(string pathPdf)
        {
            string value = string.Empty;
            lock (pathPdf)
            {

                using (PDFDoc pdfDoc = new PDFDoc(pathPdf))
                {
                    pdfDoc.InitSecurityHandler();
                    PageIterator iter = pdfDoc.GetPageIterator(); // Start at first page
                    while (iter.HasNext())
                    {
                        string pageValue;
                        try
                        {
                            using (TextExtractor te = new TextExtractor())
                            {
                                te.Begin(iter.Current());
                                pageValue = te.GetAsText(true);
                            }
                        }
                        catch (Exception) { pageValue = string.Empty; }
                        // Pages with only whitespace add nothing, not even the separator.
                        if (!string.IsNullOrEmpty(pageValue.Trim()))
                            value += pageValue.Trim() + " ";
                        iter.Next();
                    }
                }
            }
            return value;
        }

        #endregion

        #region GenerationSimplePDF

        /// <summary>
        /// Prend un document origine contenu dans un dossier de travail et génère un pdf qui n'inclus que le texte et non les images.
        /// Le document généré est stocké dans le dossier de travail. Attention les marges sont recadrées par l'application.
        /// </summary>
        /// <param name="workingFolder">Dossier de travail</param>
        /// <param name="sourceFile">Document a transformé en PDF</param>
        /// <returns></returns>
        public static string CreerDocumentModeWeb(string workingFolder, string sourceFile)
        {
            // Works on a copy: for every page except the last, the crop box is set to the computed
            // useful area vertically while keeping the media box's full width. Errors on a page
            // are ignored and that page keeps its crop box. The result is saved without PDF/A
            // conversion.
            string path = NewPdfFileName(workingFolder);
            File.Copy(sourceFile, path, true);
            lock (path)
            {
                using (PDFDoc dstDoc = new PDFDoc(path))
                {
                    dstDoc.InitSecurityHandler();
                    int nbPages = dstDoc.GetPageCount();
                    PageIterator pageIterator = dstDoc.GetPageIterator(); // start at first page
                    while (pageIterator.HasNext())
                    {
                        try
                        {
                            Page currentPage = pageIterator.Current();
                            int pageNumber = pageIterator.GetPageNumber();
                            if (pageNumber < nbPages) // ne pas traiter la dernière page, car on a ajouté des cadres de signature qu'il ne faut pas supprimmer
                            {
                                Rect baseBox = currentPage.GetMediaBox();
                                Rect cropBox = CalculerZoneUtile(currentPage);
                                // Only the vertical bounds come from CalculerZoneUtile; the
                                // horizontal ones are reset to the media box.
                                cropBox.x1 = baseBox.x1;
                                cropBox.x2 = baseBox.x2;
                                currentPage.SetCropBox(cropBox);
                            }
                        }
                        catch
                        {

                        }
                        pageIterator.Next();
                    }
                    return SaveAndClose(dstDoc, workingFolder);
                }
            }
        }

        #endregion

        #region PreparationDocumentPourRecherche

        /// <summary>
        /// Highlights each occurrence of the search words in order and returns the matches. The
        /// expression is normalised and split on single spaces; consecutive document words matching
        /// the next search word by prefix or suffix build a match, and a mismatch restarts at the
        /// first search word. A full match adds one highlight annotation per word and a
        /// PDFSelection with a short excerpt. An empty or blank expression returns the source path,
        /// leaving the copy unused.
        /// </summary>
        public static string CreerDocumentWithHighlightWords(string workingFolder, string sourceFile, string searchExpression, out List<PDFSelection> selectedElements)
        {
            string path = NewPdfFileName(workingFolder);
            selectedElements = new List<PDFSelection>();
            File.Copy(sourceFile, path, true);
            // The copy is made before this test, so it exists in the folder even when the source
            // path is returned.
            if (string.IsNullOrEmpty(searchExpression) || string.IsNullOrEmpty(searchExpression.Trim()))
                return sourceFile;

            // Two adjacent spaces produce an empty search word, which matches every word because
            // any string starts with the empty string.
            List<string> wordsToSearch = new List<string>(searchExpression.UnWordify().RemoveDiacritics().Split(' '));

            lock (path)
            {
                using (PDFDoc dstDoc = new PDFDoc(path))
                {
                    dstDoc.InitSecurityHandler();
                    // Set the highlight color.
                    ColorPt higlight_color = new ColorPt(1, 1, 0); // r, g, b

                    using (TextExtractor te = new TextExtractor())
                    {
                        // Enumerate pages
                        PageIterator iter = dstDoc.GetPageIterator(); // start at first page
                        // index, the matched boxes and the collected words carry over between
                        // lines and pages, which are read as one stream of words.
                        int index = 0;
                        List<Rect> currentCrawlRects = new List<Rect>();
                        List<string> currentCrawlWords = new List<string>();
                        int hasTreated = 0;
                        while (iter.HasNext())
                        {
                            try
                            {
                                Page currentPage = iter.Current();
                                te.Begin(currentPage);
                                // Enumerate all text blocks
                                for (TextExtractor.Line line = te.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
                                {
                                    // Enumerate words
                                    for (TextExtractor.Word word = line.GetFirstWord(); word.IsValid(); word = word.GetNextWord())
                                    {
                                        string wordString = word.GetString();
                                        string wordTest = wordString.UnWordify().RemoveDiacritics();
                                        currentCrawlWords.Add(wordString);
                                        // After a match, the next six words read (hasTreated 0 to
                                        // 5) are appended to that match's excerpt, extending it
                                        // past the matched words.
                                        if (selectedElements.Count > 0 && !(hasTreated > 5))
                                        {
                                            PDFSelection pdfSelection = selectedElements[selectedElements.Count - 1];
                                            pdfSelection.ContenuAbrege = pdfSelection.ContenuAbrege + " " + wordString.Trim();
                                            hasTreated++;
                                        }
                                        // Same prefix-or-suffix rule as SearchMot, tested against
                                        // the current search word only.
                                        if (wordTest.StartsWith(wordsToSearch[index], StringComparison.OrdinalIgnoreCase) || wordTest.EndsWith(wordsToSearch[index], StringComparison.OrdinalIgnoreCase))
                                        {
                                            currentCrawlRects.Add(word.GetBBox());
                                            if (index == wordsToSearch.Count - 1)
                                            {
                                                foreach (Rect rect in currentCrawlRects)
                                                    currentPage.AnnotPushBack(CreateHighlightAnnot(dstDoc, rect, higlight_color));

                                                // The excerpt starts with up to five words collected
                                                // since the last match, the matched words included.
                                                int startIndo = Math.Max(0, currentCrawlWords.Count - 5);
                                                StringBuilder sb = new StringBuilder();
                                                for (int i = startIndo; i < currentCrawlWords.Count; i++)
                                                {
                                                    sb.AppendFormat(" {0}", currentCrawlWords[i]);
                                                }
                                                var lineBox = line.GetBBox();
                                                // The location uses the first matched word's y1 and
                                                // x1 with the size of the line where the match
                                                // ended; PageNumero is the page's 1-based index.
                                                selectedElements.Add(new PDFSelection() { ContenuAbrege = sb.ToString().Trim(), Localisation = new PdfBox(currentCrawlRects[0].y1, currentCrawlRects[0].x1, new PdfSize(lineBox.Width(), lineBox.Height())), PageNumero = currentPage.GetIndex(), SearchExpression = searchExpression });
                                                currentCrawlRects.Clear();
                                                currentCrawlWords.Clear();
                                                index = 0;
                                                hasTreated = 0;
                                            }
                                            else
                                            {
                                                index++;
                                            }
                                        }
                                        else
                                        {
                                            // Only the boxes are cleared on a mismatch; the
                                            // collected words keep growing so the excerpt can
                                            // include words before the match.
                                            index = 0;
                                            currentCrawlRects.Clear();
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                            iter.Next(); // move to next page
                        }
                    }
                    return SaveAndClose(dstDoc, workingFolder);
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds a highlight annotation with its own appearance stream. QuadPoints list the
        /// corners as (x1, y2), (x2, y2), (x1, y1), (x2, y1); the annotation must still be pushed
        /// onto a page by the caller.
        /// </summary>
        private static Annot CreateHighlightAnnot(PDFDoc doc, Rect bbox, ColorPt highlightColor)
        {
            Annot annot = Annot.Create(doc.GetSDFDoc(), Annot.Type.e_Highlight, bbox);
            annot.SetColor(highlightColor); // Set the background color. This is actually done in the appearance
            annot.SetAppearance(CreateHighlightAppearance(doc, bbox, highlightColor));
            // PutArray replaces any QuadPoints entry with a new empty array before the eight
            // numbers are added.
            Obj quadpoints_array = annot.GetSDFObj().PutArray("QuadPoints");
            quadpoints_array.PushBackNumber(bbox.x1);
            quadpoints_array.PushBackNumber(bbox.y2);
            quadpoints_array.PushBackNumber(bbox.x2);
            quadpoints_array.PushBackNumber(bbox.y2);
            quadpoints_array.PushBackNumber(bbox.x1);
            quadpoints_array.PushBackNumber(bbox.y1);
            quadpoints_array.PushBackNumber(bbox.x2);
            quadpoints_array.PushBackNumber(bbox.y1);
            return annot;
        }

        /// <summary>
        /// Draws a filled rectangle, without a stroke, in the given colour into a new form XObject
        /// stream and returns it for use as the annotation's appearance.
        /// </summary>
        private static Obj CreateHighlightAppearance(PDFDoc doc, Rect bbox, ColorPt higlightColor)
        {
            using (ElementBuilder eb = new ElementBuilder())
            {
                using (ElementWriter writer = new ElementWriter())
                {
                    writer.Begin(doc.GetSDFDoc());

                    // The filled rectangle is 2 units wider on each side than the word box, while
                    // the stream's BBox is set to the exact word box.
                    Element element = eb.CreateRect(bbox.x1 - 2, bbox.y1, bbox.x2 + 2, bbox.y2);
                    element.SetPathFill(true);
                    element.SetPathStroke(false);

                    // Set the background color
                    GState gstate = element.GetGState();
                    gstate.SetFillColorSpace(ColorSpace.CreateDeviceRGB());
                    gstate.SetFillColor(higlightColor);

                    // Setting the multiply blend mode causes the yellow highlight to blend instead of obscuring the text below the highlight.
                    gstate.SetBlendMode(GState.BlendMode.e_bl_multiply);

                    writer.WriteElement(element);

                    // End returns the stream written since Begin on the SDF document; it becomes a
                    // form only after BBox and Subtype are added.
                    Obj stream = writer.End();
                    stream.PutRect("BBox", bbox.x1, bbox.y1, bbox.x2, bbox.y2);
                    stream.PutName("Subtype", "Form");

                    return stream;
                }
            }
        }

        #region FlexCube

        /// <summary>
        /// Builds a new document holding nbInsertions copies of one image, four per page, each
        /// placed through Matrix2DFromEmplacement with fixed bitmap metadata. A page is added
        /// before every fourth insertion; the first page has default size and later ones copy the
        /// previous last page's media box. Progress advances by one step per image.
        /// </summary>
        public static string CreerDocumentAvecCadresDeSignaturesTemplates(string workingFolder, string imageChemin, int nbInsertions, ProgressionViewModel progression)
        {
            progression?.InitProgressBar("Signatures...", nbInsertions);
            const int max = 4;
            float py = 0;
            using (PDFDoc pdfDoc = new PDFDoc())
            {
                pdfDoc.InitSecurityHandler();

                for (int i = 0; i < nbInsertions; i++)
                {
                    if (progression != null)
                        progression.AddStep();
                    // i % 4 == 0 for the 1st, 5th, 9th image, and so on, so each new page receives
                    // the next four images.
                    if ((i % max) == 0)
                    {
                        // Create page
                        PageIterator iterator_last = pdfDoc.GetPageIterator(pdfDoc.GetPageCount());
                        Page lastPage = iterator_last.Current();
                        Page newPage = null;
                        if (lastPage != null)
                        {
                            newPage = pdfDoc.PageCreate(lastPage.GetMediaBox());
                            pdfDoc.PagePushBack(newPage);
                        }
                        else
                        {
                            newPage = pdfDoc.PageCreate();
                            pdfDoc.PagePushBack(newPage);
                        }
                    }

                    int npages = pdfDoc.GetPageCount();
                    PageIterator pageIterator = pdfDoc.GetPageIterator(npages);

                    using (ElementBuilder builder = new ElementBuilder())
                    {
                        using (ElementWriter writer = new ElementWriter())
                        {
                            writer.Begin(pageIterator.Current());

                            // Create image from file
                            Image image = Image.Create(pdfDoc.GetSDFDoc(), imageChemin);

                            // Slot position from the top: 15, 255, 495 or 735 for slots 0 to 3.
                            // Example: image 6 (i 5) goes in slot 1 on the second page at 255.
                            py = 15 + (240 * (i % max));
                            PdfBox champSignatureBox = new PdfBox(py, 150d, new PdfSize(529d, 240d));
                            BitmapOSF bitmapChampSignature = new BitmapOSF(imageChemin, 1587, 672, 96 / (61 / 1000.0 / 2.54), 96 / (51 / 1000.0 / 2.54), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            // Matrix2DFromEmplacement scales champSignatureBox in place, which is
                            // harmless here because a new box is built for each image.
                            Matrix2D matrix2D = Matrix2DFromEmplacement(pageIterator.Current(), image, bitmapChampSignature, champSignatureBox, 1, 1);

                            Element imgEmt = builder.CreateImage(image, matrix2D);
                            writer.WritePlacedElement(imgEmt);


                            writer.End();
                        }
                    }
                }

                return SaveAndClose(pdfDoc, workingFolder);
            }
        }

        #endregion

        #region page content

        /// <summary>
        /// Overwrites the four bounds with the first line's box, then widens them to cover every
        /// text line on the page. If the last line read ends with a period, the lower bound is
        /// moved down by the first line's height. With no text line the bounds keep the caller's
        /// values.
        /// </summary>
        private static void PrepareCropBoxPageUsingTextExtractor(Page page, ref double minY1, ref double maxY2, ref double minX1, ref double maxX2)
        {
            // Algorithme pour trouver le texte
            using (TextExtractor te = new TextExtractor())
            {
                te.Begin(page);
                // Only the first line's validity is tested; the loop below reads the first line
                // again, which leaves the union unchanged.
                TextExtractor.Line lineFirst = te.GetFirstLine();
                if (lineFirst.IsValid())
                {
                    Rect firstLine = lineFirst.GetBBox();
                    minY1 = firstLine.y1;
                    maxY2 = firstLine.y2;
                    minX1 = firstLine.x1;
                    maxX2 = firstLine.x2;
                    bool retour = true;
                    double hauteur = firstLine.y2 - firstLine.y1;
                    for (TextExtractor.Line line = te.GetFirstLine(); line.IsValid(); line = line.GetNextLine())
                    {
                        Rect valueRect = line.GetBBox();
                        minY1 = Math.Min(minY1, valueRect.y1);
                        maxY2 = Math.Max(maxY2, valueRect.y2);
                        minX1 = Math.Min(minX1, valueRect.x1);
                        maxX2 = Math.Max(maxX2, valueRect.x2);

                        StringBuilder str = new StringBuilder();
                        for (TextExtractor.Word word = line.GetFirstWord(); word.IsValid(); word = word.GetNextWord())
                        {
                            str.Append(word.GetString());
                        }
                        // retour is overwritten on every line, so only the last line read decides
                        // the extension.
                        retour = str.ToString().Trim().EndsWith(".");
                    }
                    if (retour)
                        minY1 = minY1 - (hauteur);
                }
            }
        }

        /// <summary>
        /// Reads the content stream and updates the bounds for each image or inline image from its
        /// transformation matrix.
        /// </summary>
        private static void PrepareCropBoxPageUsingImageFinder(ElementReader reader, ref double minY1, ref double maxY2, ref double minX1, ref double maxX2)
        {
            // Algorithme pour trouver les images
            Element element;
            while ((element = reader.Next()) != null)
            {
                switch (element.GetType())
                {
                    case Element.Type.e_inline_image:
                    case Element.Type.e_image:
                        Matrix2D ctm = element.GetCTM();
                        double centerX1 = ctm.m_v;
                        double centerX2 = ctm.m_h;
                        double centerY1 = 1;
                        double centerY2 = 1;
                        ctm.Mult(ref centerY1, ref centerY2);
                        minY1 = Math.Min(minY1, centerX1);
                        maxY2 = Math.Max(maxY2, centerY2);
                        minX1 = Math.Min(minX1, centerX2);
                        maxX2 = Math.Max(maxX2, centerY1);
                        break;
                    // FormBegin makes the reader read the form XObject's content, the recursive
                    // call handles its images, and End returns to the enclosing stream.
                    case Element.Type.e_form:
                        reader.FormBegin();
                        PrepareCropBoxPageUsingImageFinder(reader, ref minY1, ref maxY2, ref minX1, ref maxX2);
                        reader.End();
                        break;
                }
            }
        }

        /// <summary>
        /// Widens the bounds to cover every valid annotation rectangle, including the frame boxes
        /// added by DrawRectangle.
        /// </summary>
        private static void PrepareCropBoxPageUsingAnnotationsReader(Page page, ref double minY1, ref double maxY2, ref double minX1, ref double maxX2)
        {
            // Algorithme pour trouver les annotations
            int annotCount = page.GetNumAnnots();
            for (int i = 0; i < annotCount; ++i)
            {
                Annot annot = page.GetAnnot(i);
                if (annot.IsValid())
                {
                    Rect rect = annot.GetRect();
                    minY1 = Math.Min(minY1, rect.y1);
                    maxY2 = Math.Max(maxY2, rect.y2);
                    minX1 = Math.Min(minX1, rect.x1);
                    maxX2 = Math.Max(maxX2, rect.x2);
                }
            }
        }

        #endregion

        /// <summary>
        /// Recupère le nombre de pages dans un document pdf.
        /// </summary>
        /// <param name="documentPath"></param>
        /// <returns>Retourne le nombre de pages.</returns>
        public static int GetPageCount(string documentPath)
        {
            // Returns 0 for a null or empty path, a missing file, or any failure to open the
            // document, so 0 does not tell an error from a document without pages.
            if (string.IsNullOrEmpty(documentPath) || !File.Exists(documentPath))
                return 0;

            try
            {
                using (PDFDoc pdfDoc = new PDFDoc(documentPath))
                {
                    pdfDoc.InitSecurityHandler();
                    int retour = pdfDoc.GetPageCount();
                    pdfDoc.Close();
                    return retour;
                }
            }
            catch
            {
                return 0;
            }
        }

        #region Fusion

        /// <summary>
        /// Appends every page of another file to pdfDoc; a null or empty path is ignored. Pages are
        /// first collected, imported together, and then each returned page is pushed, because
        /// imported pages do not appear until pushed.
        /// </summary>
        internal static void Merge(PDFDoc pdfDoc, string pdfAddinPath)
        {
            if (string.IsNullOrEmpty(pdfAddinPath))
                return;

            using (PDFDoc pdfDocAdding = new PDFDoc(pdfAddinPath))
            {
                pdfDocAdding.InitSecurityHandler();
                // The source document stays open until the pages have been imported, since the
                // list holds its pages.
                ArrayList insertPages = new ArrayList();
                for (PageIterator itr_doc2 = pdfDocAdding.GetPageIterator(); itr_doc2.HasNext(); itr_doc2.Next())
                {
                    insertPages.Add(itr_doc2.Current());
                }
                // Append all pages to the end of the document up
                ArrayList return_pages = pdfDoc.ImportPages(insertPages);
                // Pages are pushed in the returned order, which keeps the source order.
                for (int p = 0; p != return_pages.Count; ++p)
                {
                    pdfDoc.PagePushBack((Page)return_pages[p]);
                }

                pdfDocAdding.Close();
            }
        }

        /// <summary>
        /// Starts from a copy of document1's working path and appends, in order, document2,
        /// document3 and each listed document, using their latest-version paths. Null documents and
        /// a null list are skipped.
        /// </summary>
        public static string Merge(string workingFolder, Document document1, Document document2, Document document3, List<Document> listDocuments)
        {
            string path = NewPdfFileName(workingFolder);
            // Only document1 is read from CheminDeTravail; the others come from
            // CheminDerniereVersion.
            File.Copy(document1.CheminDeTravail, path, true);

            using (PDFDoc pdfDoc = new PDFDoc(path))
            {
                pdfDoc.InitSecurityHandler();

                if (document2 != null)
                    Merge(pdfDoc, document2.CheminDerniereVersion);
                if (document3 != null)
                    Merge(pdfDoc, document3.CheminDerniereVersion);
                if (listDocuments != null)
                {
                    foreach (Document document in listDocuments)
                    {
                        Merge(pdfDoc, document.CheminDerniereVersion);
                    }
                }

                return SaveAndClose(pdfDoc, workingFolder);
            }
        }

        /// <summary>
        /// Merges the existing files of the list in order into a new document. Null, empty or
        /// missing paths are skipped, and an empty list yields a saved document with no pages.
        /// </summary>
        public static string Merge(string workingFolder, List<string> pdfList)
        {
            // A single entry is returned as is, without a copy or an existence check.
            if (pdfList.Count == 1)
                return pdfList[0];

            using (PDFDoc pdfDoc = new PDFDoc())
            {
                pdfDoc.InitSecurityHandler();

                foreach (string pdf in pdfList)
                {
                    if (!string.IsNullOrEmpty(pdf) && File.Exists(pdf))
                        Merge(pdfDoc, pdf);
                }

                return SaveAndClose(pdfDoc, workingFolder);
            }
        }

        /// <summary>
        /// Clacule une zone utile d'un document PDF.
        /// </summary>
        /// <param name="page">Une page PDFNET</param>
        /// <returns>Une zone utile du document.</returns>
        internal static Rect CalculerZoneUtile(Page page)
        {
            // Starts from the media box and lets the text, image and annotation helpers update the
            // four bounds by reference, in the argument order written here. The result is a copy
            // of the media box with x1 and x2 taken from those bounds, y1 raised by 10 and y2
            // lowered by 10.
            Rect rect = page.GetMediaBox();
            double minY1 = rect.y1;
            double maxY2 = rect.y2;
            double minX1 = rect.x1;
            double maxX2 = rect.x2;

            PrepareCropBoxPageUsingTextExtractor(page, ref maxY2, ref minY1, ref minX1, ref maxX2);

            // Start the element reader.
            using (ElementReader reader = new ElementReader())
            {
                reader.Begin(page);
                PrepareCropBoxPageUsingImageFinder(reader, ref maxY2, ref minY1, ref minX1, ref maxX2);
                reader.End();
            }

            PrepareCropBoxPageUsingAnnotationsReader(page, ref maxY2, ref minY1, ref minX1, ref maxX2);

            // A fresh media box is read so that only the four coordinates below differ from it.
            Rect retour = page.GetMediaBox();
            retour.x1 = minX1;
            retour.x2 = maxX2;
            retour.y1 = minY1 + 10;
            retour.y2 = maxY2 - 10;
            return retour;
        }

        #region Pagination

        /// <summary>
        /// Selects where Paginer writes the page label: footer, header, or header with the
        /// "Annotations page" label.
        /// </summary>
        public enum PaginationPosition { pied_de_page, entete, annotation }

        /// <summary>
        /// Dispatches to the writer for the chosen position; an undefined enum value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void Paginer(PDFDoc pdfDoc, int pageStart, string texteGauche, Font pdfFont, double policeSize, PDFHelper.PaginationPosition position)
        {
            switch (position)
            {
                case PDFHelper.PaginationPosition.pied_de_page:
                    PaginerPiedDePage(pdfDoc, pageStart, texteGauche, pdfFont, policeSize);
                    break;
                case PDFHelper.PaginationPosition.entete:
                    PaginerEntete(pdfDoc, pageStart, texteGauche, pdfFont, policeSize);
                    break;
                case PDFHelper.PaginationPosition.annotation:
                    PaginerAnnotation(pdfDoc, pageStart, texteGauche, pdfFont, policeSize);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("position");
            }
        }

        /// <summary>
        /// For each page whose 1-based index is at least pageStart, writes "Page n" right-aligned
        /// 20 units from the right edge, with its baseline at policeSize plus 20 from the bottom.
        /// Optional left text, trimmed and normalised, goes on the same baseline from x 20 when it
        /// fits, otherwise in a wrapped block ending on that baseline.
        /// </summary>
        internal static void PaginerPiedDePage(PDFDoc pdfDoc, int pageStart, string texteGauche, Font pdfFont, double policeSize)
        {
            string leftText = texteGauche;
            if (!string.IsNullOrEmpty(leftText))
                leftText = leftText.Trim().UnWordify().RemoveDiacriticsOnMajuscules();

            PageIterator iterator_doc1 = pdfDoc.GetPageIterator();
            while (iterator_doc1.HasNext())
            {
                Page pageCurrent = iterator_doc1.Current();

                double pageWidth = pageCurrent.GetPageWidth();

                // GetIndex is the page's current 1-based position, so the label follows the order
                // of the pages when this runs.
                if (pageCurrent.GetIndex() >= pageStart)
                {
                    using (ElementWriter writer = new ElementWriter())
                    {
                        writer.Begin(pageCurrent);

                        // Begin text element.
                        using (ElementBuilder builder = new ElementBuilder())
                        {
                            builder.Reset();

                            double fromRight = 20;
                            double fromBoth = 20;
                            Element element = builder.CreateTextBegin(pdfFont, policeSize);
                            writer.WriteElement(element);

                            element = builder.CreateTextRun(string.Format("Page {0}", pageCurrent.GetIndex()));
                            double widthRight = element.GetTextLength();
                            Matrix2D m = new Matrix2D();
                            // Example: page width 595 and label width 30 put the label at x 545.
                            m.Translate(pageCurrent.GetPageWidth() - widthRight - fromRight, policeSize + fromBoth);
                            element.SetTextMatrix(m);
                            writer.WriteElement(element);

                            bool newLine = false;
                            int lines = 0;
                            double wordsWidthSplit = 0;
                            if (!string.IsNullOrEmpty(leftText))
                            {
                                element = builder.CreateTextRun(leftText);
                                double wordsWidth = element.GetTextLength();
                                wordsWidthSplit = pageWidth - fromRight - fromBoth - widthRight;
                                // Estimates the line count from the full width over the available
                                // space. Example: 595 wide, label 30, available 595 minus 20 minus
                                // 20 minus 30, that is 525; a 1100-wide text gives 3 lines.
                                lines = (int)Math.Truncate(wordsWidth / wordsWidthSplit) + 1;
                                if (lines == 1)
                                {
                                    m = new Matrix2D();
                                    m.Translate(fromRight, policeSize + fromBoth);
                                    element.SetTextMatrix(m);
                                    writer.WriteElement(element);
                                }
                                else
                                {
                                    newLine = true;
                                }
                            }

                            // End text element.
                            writer.WriteElement(builder.CreateTextEnd());

                            if (newLine)
                            {
                                // The block starts lines times the line height above 20, and each
                                // new line moves down by the leading, so the last estimated line
                                // lands on the label's baseline. Example: 3 lines at size 12 give
                                // baselines 56, 44 and 32.
                                double height = policeSize; // interligne
                                double left = lines * height + fromBoth;
                                double right = fromBoth + wordsWidthSplit;
                                EcrireMultiLignes(writer, builder, leftText, pdfFont, policeSize, height, fromRight, left, right);
                            }
                        }

                        writer.End();
                    }
                }
                iterator_doc1.Next();
            }
        }

        /// <summary>
        /// Same as the footer version but at the top: the label and any single-line left text sit
        /// policeSize plus 20 below the page height, and a wrapped block starts there and runs
        /// downward. An error on a page is logged and the next pages are still processed.
        /// </summary>
        internal static void PaginerEntete(PDFDoc pdfDoc, int pageStart, string texteGauche, Font pdfFont, double policeSize)
        {
            string leftText = texteGauche;
            if (!string.IsNullOrEmpty(leftText))
                leftText = leftText.Trim().UnWordify().RemoveDiacriticsOnMajuscules();

            PageIterator iterator_doc1 = pdfDoc.GetPageIterator();
            while (iterator_doc1.HasNext())
            {
                Page pageCurrent = iterator_doc1.Current();

                double pageWidth = pageCurrent.GetPageWidth();
                if (pageCurrent.GetIndex() >= pageStart)
                {
                    try
                    {
                        using (ElementWriter writer = new ElementWriter())
                        {
                            writer.Begin(pageCurrent);

                            // Begin text element.
                            using (ElementBuilder builder = new ElementBuilder())
                            {
                                builder.Reset();

                                double fromRight = 20;
                                double fromBoth = 20;
                                Element element = builder.CreateTextBegin(pdfFont, policeSize);
                                writer.WriteElement(element);

                                element = builder.CreateTextRun(string.Format("Page {0}", pageCurrent.GetIndex()));
                                double widthRight = element.GetTextLength();
                                Matrix2D m = new Matrix2D();
                                // The label's baseline is policeSize plus 20 below the top edge,
                                // and its right end is 20 units from the right edge.
                                m.Translate(pageCurrent.GetPageWidth() - widthRight - fromRight, pageCurrent.GetPageHeight() - (policeSize + fromBoth));
                                element.SetTextMatrix(m);
                                writer.WriteElement(element);

                                bool newLine = false;
                                double wordsWidthSplit = 0;
                                if (!string.IsNullOrEmpty(leftText))
                                {
                                    element = builder.CreateTextRun(leftText);
                                    double wordsWidth = element.GetTextLength();
                                    wordsWidthSplit = pageWidth - fromRight - fromBoth - widthRight;
                                    int lines = (int)Math.Truncate(wordsWidth / wordsWidthSplit) + 1;
                                    if (lines == 1)
                                    {
                                        m = new Matrix2D();
                                        m.Translate(fromRight, pageCurrent.GetPageHeight() - (policeSize + fromBoth));
                                        element.SetTextMatrix(m);
                                        writer.WriteElement(element);
                                    }
                                    else
                                    {
                                        newLine = true;
                                    }
                                }

                                // End text element.
                                writer.WriteElement(builder.CreateTextEnd());

                                if (newLine)
                                {
                                    double height = policeSize; // interligne
                                    // The wrapped block starts on the label's baseline and grows
                                    // downward.
                                    double currentHeight = pageCurrent.GetPageHeight() - (policeSize + fromBoth);
                                    double left = fromBoth + wordsWidthSplit;
                                    EcrireMultiLignes(writer, builder, leftText, pdfFont, policeSize, height, fromRight, currentHeight, left);
                                }
                            }

                            writer.End();
                        }
                    }
                    catch (Exception ex)
                    {
                        Ralbenex.GALRONEX.Modele.Evenements.Log.Trace.TraceException(ex, "Une erreur s'est produite lors de l'insertion de la pagination", Erreurs.Fichier);
                    }
                }
                iterator_doc1.Next();
            }
        }

        /// <summary>
        /// Writes a paragraph as one text object starting at (x1, y1FirstLigne) with the given
        /// leading, wrapping words when the running width would reach x2Max minus x1. The builder
        /// is reset first, so earlier builder state does not carry into the block.
        /// </summary>
        private static void EcrireMultiLignes(
            ElementWriter writer, ElementBuilder eb,
            string paragraphe, Font myFont, double policeSize,
            double interligne, double x1, double y1FirstLigne, double x2Max)
        {
            eb.Reset();
            Element element = eb.CreateTextBegin(myFont, policeSize);
            element.SetTextMatrix(1, 0, 0, 1, x1, y1FirstLigne);
            element.GetGState().SetLeading(interligne);
            writer.WriteElement(element);

            int txt_len = paragraphe.Length;
            int begin = 0;
            int end;
            double paragrapheCurrentWidth = 0;

            while (begin < txt_len)
            {
                end = paragraphe.IndexOf(' ', begin);
                if (end < 0) end = txt_len - 1;
                string word = paragraphe.Substring(begin, end - begin + 1);

                element = eb.CreateTextRun(word);

                // The width limit is the distance between the two x values, not x2Max itself.
                if (paragrapheCurrentWidth + element.GetTextLength() < x2Max - x1)
                {
                    writer.WriteElement(element);
                    paragrapheCurrentWidth += element.GetTextLength();
                }
                else
                {
                    // A previous line of text has finished. Begin a new line.
                    writer.WriteElement(eb.CreateTextNewLine());
                    word = paragraphe.Substring(begin, end - begin + 1);
                    element = eb.CreateTextRun(word);
                    paragrapheCurrentWidth = element.GetTextLength();
                    writer.WriteElement(element);
                }

                begin = end + 1;
            }
            writer.WriteElement(eb.CreateTextEnd());
        }

        #endregion

        /// <summary>
        /// Créer une copie d'un document d'une marque page vers une autre.
        /// Les pages commencent à 1.
        /// </summary>
        /// <param name="workingFolder">Chemin du dossier de travail</param>
        /// <param name="pdfSourcePath">Chemin du pdf d'origine</param>
        /// <param name="pageStart">page du début à inclure</param>
        /// <param name="pageEnd">page de fin à inclure</param>
        /// <returns>Chemin du pdf créé</returns>
        public static string CreateCopie(string workingFolder, string pdfSourcePath, int pageStart, int pageEnd)
        {
            // Returns a copy holding pages pageStart to pageEnd, both 1-based and inclusive. When
            // the range covers every page, the full copy is returned. Pages after the range are
            // removed from the end backward, then pages before it from pageStart minus 1 down to
            // 1, so each index still points to the intended page. Example: 10 pages and range 3 to
            // 6 remove 10, 9, 8, 7, then 2 and 1.
            string path = NewPdfFileName(workingFolder);
            File.Copy(pdfSourcePath, path, true);
            int nbpages = GetPageCount(pdfSourcePath);
            // The page count is read from the source, which has the same pages as the copy.
            if (pageStart <= 1 && pageEnd >= nbpages)
                return path;

            using (PDFDoc pdfDoc = new PDFDoc(path))
            {
                pdfDoc.InitSecurityHandler();
                for (int i = nbpages; i > pageEnd; i--)
                    pdfDoc.PageRemove(pdfDoc.GetPageIterator(i));
                for (int i = pageStart - 1; i > 0; i--)
                    pdfDoc.PageRemove(pdfDoc.GetPageIterator(i));
                pdfDoc.Save(path, 0);
                pdfDoc.Close();
            }

            return path;
        }

        /// <summary>
        /// Convertir le document en pdf
        /// </summary>
        /// <param name="workingFolder"></param>
        /// <param name="osfDocument"></param>
        public static void SaveAsPDF(string workingFolder, Document osfDocument)
        {
            // Rebuilds the document's latest version by importing its pages into a new document,
            // saves that, and records the new path on the document.
            using (PDFDoc pdfDoc = new PDFDoc())
            {
                pdfDoc.InitSecurityHandler();

                Merge(pdfDoc, osfDocument.CheminDerniereVersion);

                osfDocument.SetCheminDerniereVersion(SaveAndClose(pdfDoc, workingFolder));
            }
        }

        /// <summary>
        /// Opens the input and writes it to the given output path with the compatibility option,
        /// without a random name or PDF/A conversion.
        /// </summary>
        public static void SaveAsPDF(string inFilePath, string outFilePath)
        {
            using (PDFDoc pdfDoc = new PDFDoc(inFilePath))
            {
                pdfDoc.InitSecurityHandler();
                pdfDoc.Save(outFilePath, SDFDoc.SaveOptions.e_compatibility);
            }
        }

        /// <summary>
        /// Converts the latest version to PDF/A and records the new path; if the conversion throws,
        /// the document keeps its previous path.
        /// </summary>
        public static void SaveAsPdfA(string workingFolder, Document osfDocument)
        {
            string pdfFile = SaveAsPdfA(workingFolder, osfDocument.CheminDerniereVersion);
            osfDocument.SetCheminDerniereVersion(pdfFile);
        }

        #endregion

        #region PDF Private

        #region annexes

        /// <summary>
        /// Works on a copy: writes an "Annotations page n" header on every page, then removes every
        /// page that has no annotations, so the result holds only annotated pages, labelled with
        /// their original numbers. The header is page content, not an annotation, so it does not
        /// change which pages are kept.
        /// </summary>
        public static string CompileAnnotations(string workingFolder, string sourceFile)
        {
            string path = PDFHelper.NewPdfFileName(workingFolder);
            File.Copy(sourceFile, path, true);
            List<int> pagesToDeletes = new List<int>();
            lock (path)
            {
                using (PDFDoc pdfDoc = new PDFDoc(path))
                {
                    pdfDoc.InitSecurityHandler();

                    Font myFont = PDFHelper.CreatePDFNetFont(pdfDoc);
                    // The left text is empty, so only the right-aligned label is written; FontSize
                    // and CreatePDFNetFont depend on the FONTPDF fields.
                    PDFHelper.Paginer(pdfDoc, 1, string.Empty, myFont, PDFHelper.FontSize, PDFHelper.PaginationPosition.annotation);

                    PageIterator iterator_doc1 = pdfDoc.GetPageIterator();
                    while (iterator_doc1.HasNext())
                    {
                        Page pageCurrent = iterator_doc1.Current();

                        int pageNumber = pageCurrent.GetIndex();
                        // Page numbers are collected in ascending order while iterating, before
                        // any page is removed.
                        if (pageCurrent.GetNumAnnots() == 0)
                            pagesToDeletes.Add(pageNumber);

                        iterator_doc1.Next();
                    }

                    // Removing from the highest number down keeps the lower numbers in the list
                    // valid.
                    for (int i = pagesToDeletes.Count; i >= 1; i--)
                    {
                        PageIterator pageToDelete = pdfDoc.GetPageIterator(pagesToDeletes[i - 1]);
                        pdfDoc.PageRemove(pageToDelete);
                    }
                    
                    return PDFHelper.SaveAndClose(pdfDoc, workingFolder);
                }
            }
        }

        /// <summary>
        /// Same layout as PaginerEntete, with the label "Annotations page n" at the top right;
        /// errors on a page are logged and the loop continues.
        /// </summary>
        internal static void PaginerAnnotation(PDFDoc pdfDoc, int pageStart, string texteGauche, Font pdfFont, double policeSize)
        {
            string leftText = texteGauche;
            if (!string.IsNullOrEmpty(leftText))
                leftText = leftText.Trim().UnWordify().RemoveDiacriticsOnMajuscules();
            PageIterator iterator_doc1 = pdfDoc.GetPageIterator();
            while (iterator_doc1.HasNext())
            {
                Page pageCurrent = iterator_doc1.Current();
                double pageWidth = pageCurrent.GetPageWidth();

                if (pageCurrent.GetIndex() >= pageStart)
                {
                    try
                    {
                        // Begin writing PDF in the visited page
                        using (ElementWriter writer = new ElementWriter())
                        {
                            writer.Begin(pageCurrent);

                            // Begin text element.
                            using (ElementBuilder builder = new ElementBuilder())
                            {
                                builder.Reset();

                                double fromRight = 20;
                                double fromBoth = 20;
                                Element element = builder.CreateTextBegin(pdfFont, policeSize);
                                writer.WriteElement(element);

                                element = builder.CreateTextRun(string.Format("Annotations page {0}", pageCurrent.GetIndex()));
                                double widthRight = element.GetTextLength();
                                Matrix2D m = new Matrix2D();
                                m.Translate(pageCurrent.GetPageWidth() - widthRight - fromRight, pageCurrent.GetPageHeight() - (policeSize + fromBoth));
                                element.SetTextMatrix(m);
                                writer.WriteElement(element);

                                bool newLine = false;
                                double wordsWidthSplit = 0;
                                if (!string.IsNullOrEmpty(leftText))
                                {
                                    element = builder.CreateTextRun(leftText);
                                    double wordsWidth = element.GetTextLength();
                                    wordsWidthSplit = pageWidth - fromRight - fromBoth - widthRight;
                                    int lines = (int)Math.Truncate(wordsWidth / wordsWidthSplit) + 1;
                                    if (lines == 1)
                                    {
                                        m = new Matrix2D();
                                        m.Translate(fromRight, pageCurrent.GetPageHeight() - (policeSize + fromBoth));
                                        element.SetTextMatrix(m);
                                        writer.WriteElement(element);
                                    }
                                    else
                                    {
                                        newLine = true;
                                    }
                                }

                                // End text element.
                                writer.WriteElement(builder.CreateTextEnd());


                                if (newLine)
                                {
                                    double height = policeSize; // interligne
                                    double currentHeight = pageCurrent.GetPageHeight() - (policeSize + fromBoth);
                                    double left = fromBoth + wordsWidthSplit;
                                    EcrireMultiLignes(writer, builder, leftText, pdfFont, policeSize, height, fromRight, currentHeight, left);
                                }
                            }

                            writer.End();
                        }
                    }
                    catch (Exception ex)
                    {
                        Ralbenex.GALRONEX.Modele.Evenements.Log.Trace.TraceException(ex, "Une erreur s'est produite lors de l'insertion de la pagination", Erreurs.Fichier);
                    }
                }
                iterator_doc1.Next();
            }
        }

        #endregion

        #endregion

        #region PDF Public

        /// <summary>
        /// Maps the stored font name: null or empty and names containing ARIAL give "Arial", names
        /// containing TIMES give "Times New Roman", and any other name is returned unchanged.
        /// </summary>
        public static string FontNameForCadreSignature
        {
            get
            {
                string fontName = FONTPDF_NAME;
                if (string.IsNullOrEmpty(fontName))
                    return "Arial";
                else if (fontName.ToUpper().Contains("ARIAL"))
                    return "Arial";
                else if (fontName.ToUpper().Contains("TIMES"))
                    return "Times New Roman";
                else
                    return FONTPDF_NAME;
            }
        }

        /// <summary>
        /// Same mapping as FontNameForCadreSignature except that TIMES gives "Times";
        /// CreatePDFNetFont(PDFDoc) passes this name to System.Drawing.
        /// </summary>
        public static string FontName
        {
            get
            {
                string fontName = FONTPDF_NAME;
                if (string.IsNullOrEmpty(fontName))
                    return "Arial";
                else if (fontName.ToUpper().Contains("ARIAL"))
                    return "Arial";
                else if (fontName.ToUpper().Contains("TIMES"))
                    return "Times";
                else
                    return FONTPDF_NAME;
            }
        }

        /// <summary>
        /// Rounds the stored size half away from zero and limits it to 9 through 14, so an unset
        /// size of 0 gives 9. Example: 10.5 gives 11 and 16 gives 14.
        /// </summary>
        public static int FontSize
        {
            get
            {
                int fontSize = (int)Math.Round(FONTPDF_SIZE, MidpointRounding.AwayFromZero);
                if (fontSize < 9)
                    fontSize = 9;
                if (fontSize > 14)
                    fontSize = 14;
                return fontSize;
            }
        }

        /// <summary>
        /// Les mots recherchés pour identifier les lignes de la date de l'acte
        /// </summary>
        public const string DATE_AN = "L'AN";
        /// <summary>
        /// Both words are matched by SearchMot's prefix-or-suffix test after normalisation, not as
        /// whole words.
        /// </summary>
        public const string DATE_LE = "LE";

        #endregion
    }
}
