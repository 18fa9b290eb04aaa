/*
 * Turns an act file into PDF bytes and checks byte sizes. ExtractPdfDocument copies the act to
 * "<name>.doc", converts it to "<name>.pdf" through AsposeHelper, and stores the bytes in a
 * PdfContainer. If the PDF reaches 1500 KB, it strips the images from the .doc and converts once
 * more. All CheckPdfSize overloads end in the MemoryStream version.
 */
using System;
using Ralbenex.WinNotaires.Common.ObjectsTeleactes.Facturation.Perval;
using System.IO;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.Common.Data;
using ZalsaRen.Common.IO;
using ZalsaRen.Common;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows;
using Ralbenex.WinNotaires.PervalBien.Common.Repertoires;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common.AsposeTool;
namespace Ralbenex.WinNotaires.PervalBien.Common
{
    public class PdfTools
    {
        public static bool ExtractPdfDocument(PdfContainer pdf, string acteFileName)
        {
            bool resultat = true;
            if (string.IsNullOrEmpty(acteFileName)) return false;
            try
            {
                string docPath = acteFileName + ".doc";
                string pdfPath = acteFileName + ".pdf";
                // Leftover files from an earlier run are removed so the copy and the conversion
                // start fresh.
                if (File.Exists(docPath)) File.Delete(docPath);
                if (File.Exists(pdfPath)) File.Delete(pdfPath);
                File.Copy(acteFileName, docPath, true);
                AsposeHelper.Instance.ConvertDocToPdf(docPath, pdfPath);
                // There is a single retry. The second PDF is stored whatever its size.
                if (!CheckPdfSize(pdfPath, 1500)) // si le pdf est trop volumineux, on supprimer les images incluses
                {
                    WordTools.RemoveImages(docPath);
                    AsposeHelper.Instance.ConvertDocToPdf(docPath, pdfPath);
                }
                pdf.PdfBytes = Files.StreamFile(pdfPath, false);

                if (File.Exists(docPath)) File.Delete(docPath);
                if (File.Exists(pdfPath)) File.Delete(pdfPath);


            }
            catch (Exception)
            {
                // An empty file name or any exception during copy, conversion or reading gives
                // false.
                resultat = false;
            }

            return resultat;
        }


        private static bool CheckPdfSize(MemoryStream stream, int taille, out string errors)
        {
            errors = string.Empty;
            // The limit is taille times 1000 bytes. With taille 1500, a stream of 1,600,000 bytes
            // fails and the message reports 1600 Ko, while 1,499,999 bytes passes.
            if (stream.Length >= (taille * (double)1000))
            {
                errors = string.Format("L'acte dépasse la taille de {0} Ko ({1} Ko). Celui-ci ne sera pas envoyé conjointement au flux.", taille, ((int)stream.Length) / 1000);
                return false;
            }
            return true;


        }

        private static bool CheckPdfSize(MemoryStream stream, int taille)
        {
            string errors = string.Empty;
            return CheckPdfSize(stream, taille, out errors);
        }


        public static bool CheckPdfSize(byte[] tableau, int taille, out string errors)
        {
            errors = string.Empty;
            // A null array counts as within the limit.
            if (tableau == null) return true;
            using (MemoryStream actePdfStream = new MemoryStream(tableau))
            {
                return CheckPdfSize(actePdfStream, taille, out errors);
            }
        }
        public static bool CheckPdfSize(string actePdfFile, int taille)
        {
            string errors = string.Empty;
            return CheckPdfSize(actePdfFile, taille, out errors);
        }
        public static bool CheckPdfSize(string actePdfFile, int taille, out string errors)
        {
            // The whole file is read into memory. A missing file throws instead of returning
            // false.
            byte[] fileTab = File.ReadAllBytes(actePdfFile);

            using (MemoryStream actePdfStream = new MemoryStream(fileTab))
            {
                return CheckPdfSize(actePdfStream, taille, out errors);
            }
        }
    }
}
