/*
 * Renders PDF pages to PNG files on disk with PDFNet's built-in rasterizer and returns a BitmapOSF
 * describing each file. GeneratePreviewLastPage opens a document and renders its last page's media
 * box through GeneratePreview. On any exception it logs a French diagnostic of how far it got and
 * returns null instead of throwing.
 */
using System.Drawing;
using pdftron.PDF;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Log = Ralbenex.GALRONEX.Modele.Evenements.Log;
using System.IO;
using System.Text;
using System;

namespace Ralbenex.GALRONEX.PDF.PDFNet
{
    public class PDFNetUtils
    {
        #region methodes publiques statiques
        public static BitmapOSF GeneratePreview(string workingFolder, Page page, Page.Box box, double dpi)
        {
            // dpi sets the pixel scale over 72-point inches: a 612x792 point page at 144 dpi gives
            // about 1224x1584 pixels.
            using (PDFDraw pdfDraw = new PDFDraw(dpi))
            {
                pdfDraw.SetRasterizerType(PDFRasterizer.Type.e_BuiltIn);
                pdfDraw.SetPageBox(box);

                using (Bitmap bmp = pdfDraw.GetBitmap(page))
                {
                    // The PNG is written into workingFolder and left there; the caller owns and
                    // deletes it.
                    string pngName = Ralbenex.GALRONEX.Common.IO.FileUtil.NewRandomFileName(workingFolder, "png");
                    bmp.Save(pngName);
                    // Size, resolution and format are read here, before the using block disposes
                    // bmp.
                    return new BitmapOSF(pngName, bmp.Width, bmp.Height, bmp.HorizontalResolution, bmp.VerticalResolution, bmp.PixelFormat);
                }
            }
        }

        public static BitmapOSF GeneratePreviewLastPage(string workingFolder, string pdfDocument, double dpi)
        {
            // The -1 and null start values let the catch block report which steps finished.
            int pageCount = -1;
            Page etape = null;

            try
            {
                using (PDFDoc pdfDoc = new PDFDoc(pdfDocument))
                {
                    // Called before any page access so that encrypted documents can be read.
                    pdfDoc.InitSecurityHandler();

                    pageCount = pdfDoc.GetPageCount();
                    // Page numbers start at 1, so pageCount addresses the last page.
                    etape = pdfDoc.GetPage(pageCount);

                    BitmapOSF imgExpectedSource = GeneratePreview(workingFolder, etape, Page.Box.e_media, dpi);

                    pdfDoc.Close();

                    return imgExpectedSource;
                }
            }
            catch (Exception ex)
            {
                StringBuilder infos = new StringBuilder("Une erreur s'est produite pendant la génération de l'image de la dernière page.");
                infos.AppendLine("Paramètres de la méthode ->");
                infos.AppendLine("workingFolder:" + workingFolder);
                infos.AppendLine("pdfDocument:" + pdfDocument);
                infos.AppendLine(string.Format("dpi:{0}", dpi));
                infos.AppendLine("Informations déduites ->");

                if (File.Exists(pdfDocument))
                    infos.AppendLine("Le fichier existe.");
                else
                    infos.AppendLine("Le fichier n'existe pas.");

                if (pageCount < 0)
                    infos.AppendLine("Le nombre de page n'a pas été recherché.");
                else
                    infos.AppendLine(string.Format("pageCount:{0}", pageCount));

                if (etape == null)
                    infos.AppendLine("La page dans le document n'a pas été récupérée.");
                else
                    infos.AppendLine("La page dans le document a bien été récupérée.");

                Log.Trace.TraceException(ex, infos.ToString(), Erreurs.StackTraceNoLog);

                // Callers must check for null, since failures are logged, not rethrown.
                return null;
            }
        }


        #endregion
    }
}
