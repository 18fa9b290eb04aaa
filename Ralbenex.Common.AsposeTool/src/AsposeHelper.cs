/*
 * Wraps the Aspose Words and Aspose PDF libraries behind one shared instance, created on first
 * use, whose constructor applies both license files before any conversion can run. Word-readable
 * files are loaded into an Aspose.Words document and saved as DOC or PDF, optionally with a
 * centered, rotated text shape placed in every section header. ConvertToPdf chooses a route from
 * the file extension and falls back from Word conversion to image or plain-text rendering, both
 * built with the Aspose.Pdf.Generator model and one shared watermark helper. Other methods render
 * a PDF's first page to JPEG bytes, read files into byte arrays and list the upper-case extensions
 * used for routing.
 */
namespace Ralbenex.Common.AsposeTool
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Linq;
    using System.Collections.Generic;

    using Aspose.Words;
    using Aspose.Words.Drawing;

    using Aspose.Pdf;
    using Aspose.Pdf.Text;

    public class AsposeHelper
    {
        #region Fields (2) 

        /// <summary>
        /// Guards creation of _singleton so that concurrent first calls to Instance build only one
        /// helper and apply the licenses only once.
        /// </summary>
        private static readonly object _syncLock = new object();
        /// <summary>
        /// Stays null until the first successful read of Instance; if the constructor throws, it
        /// stays null and the next read tries again.
        /// </summary>
        private static AsposeHelper _singleton;

        #endregion Fields 

        #region Properties (1) 

        /// <summary>
        /// Takes the lock on every read, not only the first, so each access pays for one monitor
        /// enter and exit.
        /// </summary>
        public static AsposeHelper Instance
        {
            get
            {
                lock (_syncLock)
                {
                    {
                        if (_singleton == null)
                        {
                            // Re-entering the same lock on the same thread succeeds at once,
                            // because C# monitors are reentrant.
                            lock (_syncLock)
                            {
                                _singleton = new AsposeHelper();
                            }
                        }

                        return _singleton;
                    }
                }
            }
        }

        #endregion Properties 

        #region Constructors (1) 

        /// <summary>
        /// Private, so Instance is the only way to obtain a helper, and the licenses are set before
        /// any method can be called.
        /// </summary>
        private AsposeHelper()
        {
            ValidateAsposeLic();
        }

        #endregion Constructors 

        #region Methods (14) 

        /// <summary>
        /// Loads the license files by relative name, so they are looked up from the process's
        /// resolution location; an exception from either SetLicense call propagates out of the
        /// first Instance access.
        /// </summary>
        private void ValidateAsposeLic()
        {
            Aspose.Words.License license = new Aspose.Words.License();
            license.SetLicense("Aspose.Words.lic");

            Aspose.Pdf.License licensePdf = new Aspose.Pdf.License();
            licensePdf.SetLicense("Aspose.Pdf.lic");
        }
        /// <summary>
        /// Does nothing when either path is null or empty; the output is always written in DOC
        /// format, whatever extension outFileName has.
        /// </summary>
        public void AddFiligraneToDoc(string inFileName, string outFileName, string filigrane, System.Drawing.Color filigraneColor)
        {
            if (string.IsNullOrEmpty(inFileName) || string.IsNullOrEmpty(outFileName)) return;

            Aspose.Words.Document doc = new Aspose.Words.Document(inFileName);
            InsertWatermarkText(doc, filigrane, filigraneColor);

            doc.Save(outFileName, Aspose.Words.SaveFormat.Doc);
        }

        /// <summary>
        /// One TextStamp is built once and added to every page, so all pages get the same text,
        /// font, 45 degree angle and LightSalmon color; the input path and text are not checked
        /// before use.
        /// </summary>
        public void AddFiligraneToPdf(string pdffile, string outFileName, string filigrane)
        {
            //load pdf file
            Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(pdffile);

            //create the watermark
            Aspose.Pdf.TextStamp textStamp = new Aspose.Pdf.TextStamp(filigrane);

            //is the watermark on Background page
            textStamp.Background = true;

            //set x, y
            textStamp.XIndent = 100;
            // Both the indents and the center alignments below are set on the same stamp; the
            // resulting position is whatever Aspose applies when both are present.
            textStamp.YIndent = 100;

            //set angle
            textStamp.RotateAngle = 45;

            //choose font for text
            textStamp.TextState.Font = Aspose.Pdf.Text.FontRepository.FindFont("Arial");

            //font size
            textStamp.TextState.FontSize = 60;

            //choose font color
            textStamp.TextState.ForegroundColor = Aspose.Pdf.Color.FromRgb(System.Drawing.Color.LightSalmon);

            //horizontal and vertical alignment
            textStamp.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
            // Pages in Aspose.Pdf are numbered from 1, so the loop below runs from 1 through Count
            // inclusive.
            textStamp.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;

            //add watermark on pdf
            for (int i = 1; i <= pdfDoc.Pages.Count; i++)
            {
                //Gets current page 
                Aspose.Pdf.Page pdfPage = pdfDoc.Pages[i];

                //add text with the previous parametres
                pdfPage.AddStamp(textStamp);
            }

            //save
            pdfDoc.Save(outFileName);
        }

        /// <summary>
        /// Passes Color.Empty, which InsertWatermarkText turns into LightGray; when filigrane is
        /// null or empty, the document is converted without a watermark.
        /// </summary>
        public void ConvertDocToPdf(string inFileName, string outFileName, string filigrane = null)
        {
            // Returns silently instead of throwing, so a caller cannot tell a skipped conversion
            // from a successful one.
            if (string.IsNullOrEmpty(inFileName) || string.IsNullOrEmpty(outFileName)) return;

            Aspose.Words.Document doc = new Aspose.Words.Document(inFileName);
            InsertWatermarkText(doc, filigrane, System.Drawing.Color.Empty);
            doc.Save(outFileName, Aspose.Words.SaveFormat.Pdf);
        }

        /// <summary>
        /// The text is written as a single paragraph through a DocumentBuilder on a new blank
        /// document and saved in DOC format.
        /// </summary>
        public void CreateDocWithTexte(string texte, string outputPath)
        {
            Aspose.Words.Document doc = new Aspose.Words.Document();
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.Writeln(texte);

            doc.Save(outputPath, Aspose.Words.SaveFormat.Doc);
        }

        /// <summary>
        /// Returns false and writes nothing unless the document lays out to exactly one page;
        /// otherwise it appends a page break to the end of the last paragraph so that a second,
        /// empty page follows, and returns true.
        /// </summary>
        public bool AddBlankPageIfCountPage1(string fileIn, string fileOut)
        {
            Aspose.Words.Document doc = new Aspose.Words.Document(fileIn);
            if (doc.PageCount != 1) return false;

            Run run = new Run(doc, ControlChar.PageBreak);
            doc.LastSection.Body.LastParagraph.AppendChild(run);

            // Save without a format argument lets Aspose.Words choose the output format from
            // fileOut's extension.
            doc.Save(fileOut);

            return true;
        }

        /// <summary>
        /// Unlike the overload that takes file paths, this one adds no watermark; it returns null
        /// for a null or empty path and otherwise the whole PDF held in memory.
        /// </summary>
        public byte[] ConvertDocToPdf(string inFileName)
        {
            if (string.IsNullOrEmpty(inFileName)) return null;

            byte[] pdfByte = null;
            using (MemoryStream outStream = new MemoryStream())
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(inFileName);
                doc.Save(outStream, Aspose.Words.SaveFormat.Pdf);
                pdfByte = outStream.ToArray();
            }

            return pdfByte;
        }

        /// <summary>
        /// Insert Watermark Text Into Header
        /// </summary>
        private static void InsertWatermarkText(Aspose.Words.Document doc, string watermarkText, System.Drawing.Color color)
        {
            // A null or empty text skips the whole step, which is how the conversion methods make
            // the watermark optional.
            if (doc == null || string.IsNullOrEmpty(watermarkText)) return;

            // A TextPlainText shape draws the text as WordArt 500 by 100 points, rotated 40
            // degrees counter-clockwise and centered on the page rather than on the margins.
            Aspose.Words.Drawing.Shape watermark = new Aspose.Words.Drawing.Shape(doc, Aspose.Words.Drawing.ShapeType.TextPlainText);
            watermark.TextPath.Text = watermarkText;
            watermark.TextPath.FontFamily = "Arial";
            watermark.Width = 500;
            watermark.Height = 100;
            watermark.Rotation = -40;

            // Color.Empty means no color was chosen; for example, ConvertDocToPdf passes it and
            // gets LightGray for both fill and outline.
            if (color == System.Drawing.Color.Empty) color = System.Drawing.Color.LightGray;
            watermark.Fill.Color = color;
            watermark.StrokeColor = color;
            watermark.RelativeHorizontalPosition = Aspose.Words.Drawing.RelativeHorizontalPosition.Page;
            watermark.RelativeVerticalPosition = Aspose.Words.Drawing.RelativeVerticalPosition.Page;
            watermark.WrapType = WrapType.None;
            watermark.VerticalAlignment = Aspose.Words.Drawing.VerticalAlignment.Center;
            watermark.HorizontalAlignment = Aspose.Words.Drawing.HorizontalAlignment.Center;

            // The shape is put in one paragraph that serves as a template;
            // InsertWatermarkIntoHeader appends a deep clone to each header, so this paragraph
            // itself is never added to the document.
            Aspose.Words.Paragraph watermarkPara = new Aspose.Words.Paragraph(doc);
            watermarkPara.AppendChild(watermark);

            // Primary, first-page and even-page headers are all filled, so the watermark shows on
            // every page whichever header variant a section uses.
            foreach (Aspose.Words.Section sect in doc.Sections)
            {
                InsertWatermarkIntoHeader(watermarkPara, sect, HeaderFooterType.HeaderPrimary);
                InsertWatermarkIntoHeader(watermarkPara, sect, HeaderFooterType.HeaderFirst);
                InsertWatermarkIntoHeader(watermarkPara, sect, HeaderFooterType.HeaderEven);
            }
        }

        /// <summary>
        /// Writes the text as one Arial paragraph in a new PDF; a null text writes nothing, and the
        /// margins are given in centimeters and applied only to that paragraph.
        /// </summary>
        public void WriteStringToPDFFile(string text, string filePath, float? leftMarginCms = null, float? rightMarginCms = null)
        {
            if (text == null) return;

            var pdf = new Aspose.Pdf.Generator.Pdf();
            Aspose.Pdf.Generator.Section section = pdf.Sections.Add();

            // Each newline is turned into a carriage return plus newline before the text is handed
            // to the generator.
            Aspose.Pdf.Generator.Text title = new Aspose.Pdf.Generator.Text(section, text.Replace("\n", "\r\n"));
            title.TextInfo.FontName = "Arial";
            section.Paragraphs.Add(title);

            if (leftMarginCms.HasValue)
            {
                float referenceMargin = pdf.PageSetup.Margin.Left;
                // Converts centimeters to points: 2.54 cm per inch and 72 points per inch, so 3 cm
                // gives 3 / 2.54 * 72 ≈ 85.04 points.
                float cms = (leftMarginCms.Value / 2.54f) * 72;
                // When the converted value exceeds the page's own left margin, only the excess is
                // used, because the paragraph margin is added on top of the page margin; a smaller
                // value is used as it is.
                if (cms > referenceMargin) cms -= referenceMargin;

                section.Paragraphs[0].Margin = new Aspose.Pdf.Generator.MarginInfo();
                section.Paragraphs[0].Margin.Left = cms;
            }

            if (rightMarginCms.HasValue)
            {
                float referenceMargin = pdf.PageSetup.Margin.Right;
                float cms = (rightMarginCms.Value / 2.54f) * 72;
                if (cms > referenceMargin) cms -= referenceMargin;

                // Reuses the MarginInfo created for the left margin when one was set, so that the
                // left value is not replaced.
                if (!leftMarginCms.HasValue) section.Paragraphs[0].Margin = new Aspose.Pdf.Generator.MarginInfo();
                section.Paragraphs[0].Margin.Right = cms;
            }

            pdf.Save(filePath);
        }

        /// <summary>
        /// Insert Watermark Text Into Header
        /// </summary>
        private static void InsertWatermarkIntoHeader(Aspose.Words.Paragraph watermarkPara, Aspose.Words.Section sect, HeaderFooterType headerType)
        {
            // Indexing HeadersFooters by type returns null when the section has no header of that
            // kind.
            Aspose.Words.HeaderFooter header = sect.HeadersFooters[headerType];

            if (header == null)
            {
                // There is no header of the specified type in the current section, create it.
                header = new Aspose.Words.HeaderFooter(sect.Document, headerType);
                sect.HeadersFooters.Add(header);
            }

            // Insert a clone of the watermark into the header.
            header.AppendChild(watermarkPara.Clone(true));
        }

        /// <summary>
        ///     Convertie n'importe quel document en PDF.
        /// </summary>
        /// <param name="inFileName">Fichier a convertir.</param>
        /// <param name="outFileName">Fichier de sortie.</param>
        /// <param name="filigrane">Text a copier en filigrane</param>
        /// <returns>Le nom du fichier de sortie.</returns>
        public string ConvertToPdf(string inFileName, string outFileName, string filigrane = null)
        {
            // Stays null only if every route fails to assign it; the Word route sets it just after
            // a conversion that does not throw.
            string outputFileName = null;
            string extension = Path.GetExtension(Path.GetFileName(inFileName));

            int fileLike;
            // A purely numeric extension counts as a Word document: for example ".123" parses to
            // 123 and takes the Word route, while ".-5" parses but fails the fileLike >= 0 test.
            bool isFilenamePruid = int.TryParse(extension.Replace(".", string.Empty), out fileLike);

            List<string> imageExtSupported = GetExtensionImageSupported();
            List<string> docExtSupported = GetExtensionDocSupported();

            bool converted = false;
            // Extensions are compared in upper case without the dot, matching the lists, so
            // ".Docx" matches "DOCX".
            if (docExtSupported.Contains(extension.ToUpper().Replace(".", string.Empty)) || (fileLike >= 0 && isFilenamePruid))
            {
                try
                {
                    ConvertDocToPdf(inFileName, outFileName, filigrane);
                    outputFileName = outFileName;
                    converted = true;
                }
                catch (Exception)
                {
                    //deduce dernier try le document n'est pas un document windows convert le en text
                }
            }

            if (!converted)
            {
                if (imageExtSupported.Contains(extension.ToUpper().Replace(".", string.Empty)))
                {
                    outputFileName = ConvertImageToPdf(inFileName, outFileName, filigrane);
                }
                else
                {
                    // Every extension not in the image list ends up here, including TXT, XSD and
                    // XML and any unknown extension, so the file is read and rendered as plain
                    // text.
                    outputFileName = ConvertTxtToPdf(inFileName, outFileName, filigrane);
                }
            }

            return outputFileName;
        }

        public string ConvertTxtToPdf(string inFileName, string outFileName, string filigrane)
        {
            // StreamReader decodes with UTF-8 unless the file starts with a byte order mark that
            // selects another encoding.
            var reader = new StreamReader(inFileName);
            string text = reader.ReadToEnd();
            var pdf = new Aspose.Pdf.Generator.Pdf();
            Aspose.Pdf.Generator.Section section = pdf.Sections.Add();

            Aspose.Pdf.Generator.Text title = new Aspose.Pdf.Generator.Text(section, text.Replace("\n", "\r\n"));
            section.Paragraphs.Add(title);

            

            // Must run before Save, because the watermark is stored on the Pdf object and written
            // out along with it.
            InsertPdfWatermarkText(pdf, filigrane);

            pdf.Save(outFileName);
            reader.Close();
            return outFileName;
        }

        /// <summary>
        /// Insert Watermark Text Into Header
        /// </summary>
        private static void InsertPdfWatermarkText(Aspose.Pdf.Generator.Pdf pdf, string watermarkText)
        {
            if (pdf == null || string.IsNullOrEmpty(watermarkText)) return;

            // The text is centered, 40 points Arial, rotated 45 degrees and set to LightGray in
            // the next statement.
            var watermarkTextGenerator = new Aspose.Pdf.Generator.Text(watermarkText)
            {
                TextInfo = { Alignment = Aspose.Pdf.Generator.AlignmentType.Center, FontSize = 40 , FontName = "Arial"},
                RotatingAngle = 45.0F,
            };
            watermarkTextGenerator.TextInfo.Color = new Aspose.Pdf.Generator.Color("LightGray");
            
            // A 500 by 200 point box centered within the page margins; ZIndex -1 places it beneath
            // the page content.
            var watermark = new Aspose.Pdf.Generator.FloatingBox(500.0F, 200.0F)
            {
                BoxVerticalPositioning = Aspose.Pdf.Generator.BoxVerticalPositioningType.Margin,
                BoxVerticalAlignment = Aspose.Pdf.Generator.BoxVerticalAlignmentType.Center,
                ZIndex = -1,
                BoxHorizontalPositioning = Aspose.Pdf.Generator.BoxHorizontalPositioningType.Margin,
            };
            watermark.Paragraphs.Add(watermarkTextGenerator);
            pdf.Watermarks.Add(watermark);
        }

        public string ConvertImageToPdf(string inFileName, string outFileName, string filigrane)
        {
            var pdf = new Aspose.Pdf.Generator.Pdf();
            Aspose.Pdf.Generator.Section section = pdf.Sections.Add();

            Aspose.Pdf.Generator.Image image2 = new Aspose.Pdf.Generator.Image(section);
            section.Paragraphs.Add(image2);

            // The image is referenced by path, so the file must still exist when Save reads it.
            image2.ImageInfo.File = inFileName;
            // The generator is told the image type from the extension instead of detecting it from
            // the file contents.
            image2.ImageInfo.ImageFileType = GetImageFileType(inFileName);
            
            InsertPdfWatermarkText(pdf, filigrane); 

            pdf.Save(outFileName);
            return outFileName;
        }

        private static Aspose.Pdf.Generator.ImageFileType GetImageFileType(string fileName)
        {
            // A null extension becomes an empty string, so the switch never sees null and such a
            // name falls through to Jpeg.
            switch ((Path.GetExtension(fileName) ?? string.Empty).ToUpper().Replace(".", string.Empty))
            {
                case "PNG": return Aspose.Pdf.Generator.ImageFileType.Png;
                case "GIF": return Aspose.Pdf.Generator.ImageFileType.Gif;
                case "BMP": return Aspose.Pdf.Generator.ImageFileType.Bmp;
                case "TIF":
                case "TIFF": return Aspose.Pdf.Generator.ImageFileType.Tiff;
                // Every extension not listed above, JPG and JPEG as well as EMF, ICO or WMF from
                // the supported list, is declared as JPEG.
                default: return Aspose.Pdf.Generator.ImageFileType.Jpeg;
            }
        }

        /// <summary>
        /// Takes a Base64 encoded PDF and converts its first page to JPEG image bytes
        /// </summary>
        public byte[] ConvertPdfToImage(string pdfBase64)
        {
            if (string.IsNullOrEmpty(pdfBase64)) return null;

            // Decodes the whole string; text that is not valid Base64 throws FormatException from
            // Convert rather than returning null.
            byte[] pdfByte = Convert.FromBase64CharArray(pdfBase64.ToCharArray(), 0, pdfBase64.Length);
            return ConvertPdfToImage(pdfByte);
        }

        /// <summary>
        /// Takes the bytes of a PDF and converts its first page to JPEG image bytes.
        /// </summary>
        public byte[] ConvertPdfToImage(byte[] pdfByteArray, int resolutionInt = 300)
        {
            byte[] pdfByte = null;

            using (MemoryStream pdfInputStream = new MemoryStream(pdfByteArray))
            {
                Aspose.Pdf.Document doc = new Aspose.Pdf.Document(pdfInputStream);

                // Math.Min caps the loop at one pass, so only page 1 is rendered, and a document
                // without pages leaves the result null.
                for (int pageCount = 1; pageCount <= Math.Min(doc.Pages.Count, 1); pageCount++)
                {
                    using (MemoryStream imageStream = new MemoryStream())
                    {
                        // Create Resolution object
                        Aspose.Pdf.Devices.Resolution reso = new Aspose.Pdf.Devices.Resolution(resolutionInt);

                        // Renders at resolutionInt DPI, 300 by default, with JPEG quality set to
                        // 100, the top of the scale.
                        Aspose.Pdf.Devices.JpegDevice jpegDevice = new Aspose.Pdf.Devices.JpegDevice(reso, 100);

                        jpegDevice.Process(doc.Pages[pageCount], imageStream);
                        pdfByte = imageStream.ToArray();

                        imageStream.Close();
                    }
                }
            }

            return pdfByte;
        }

        public byte[] StreamFile(string filename, bool deleteOriginalFile)
        {
            byte[] result = null;

            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                result = new byte[fs.Length];
                // Convert.ToInt32 throws OverflowException for a file longer than int.MaxValue
                // bytes, before any byte is read.
                fs.Read(result, 0, Convert.ToInt32(fs.Length));
            }

            if (deleteOriginalFile)
            {
                try
                {
                    // Runs only after the using block has closed the stream, so this helper's own
                    // handle does not block the delete.
                    File.Delete(filename);
                }
                catch
                {
                    // ignore, the file may still be in use.
                }
            }

            return result;
        }

        /// <summary>
        /// Returns 22 upper-case entries without dots: three text types, then the 13 image and 6
        /// Word extensions from the lists below.
        /// </summary>
        public List<string> GetExtensionsSupported()
        {
            List<string> extSupported = new List<string>();

            //get text 
            extSupported.AddRange(new string[]{"TXT","XSD", "XML"});

            //get images
            extSupported.AddRange(GetExtensionImageSupported());

            //get doc compatible word extension 
            extSupported.AddRange(GetExtensionDocSupported());

            //envoie le summary des extensions supported
            return extSupported;
        }

        /// <summary>
        /// A new list is built on each call, so callers may change the result without affecting
        /// later calls.
        /// </summary>
        public List<string> GetExtensionImageSupported()
        {
            List<string> extSupported = new List<string>();

            extSupported.AddRange(new string[]{ "CCIT", "GIF", "JPG", "JPEG", "PNG", "TIF", "TIFF", "BMP", "EMF", "EXIF", "ICO", "ICON", "WMF" });

            return extSupported;
        }

        /// <summary>
        /// Also used by ConvertToPdf to decide which files take the Aspose.Words route.
        /// </summary>
        public List<string> GetExtensionDocSupported()
        {
            List<string> extSupported = new List<string>();

            extSupported.AddRange(new string[] { "DOC", "RTF", "WORDML", "HTML", "DOCX", "ODT" });

            return extSupported;
        }

        #region independance du get versioning

        public void PdfAddPages(Aspose.Pdf.Document pdfDoc, Aspose.Pdf.PageCollection pdfPagesToAdd)
        {
            pdfDoc.Pages.Add(pdfPagesToAdd);
        }

        /// <summary>
        /// Returns the page count after the add, which is the number of the page just appended when
        /// it goes at the end.
        /// </summary>
        public int PdfAddPages(Aspose.Pdf.Document pdfDoc, Aspose.Pdf.Page pdfPageToAdd)
        {
            pdfDoc.Pages.Add(pdfPageToAdd);
            return pdfDoc.Pages.Count;
        }

        public void PdfDocSave(Aspose.Pdf.Document pdfDoc, string pdfDocPath)
        {
            pdfDoc.Save(pdfDocPath);
        }

        #endregion
        #endregion Methods 
    }
}
