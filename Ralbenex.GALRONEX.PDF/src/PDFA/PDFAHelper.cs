using System.Collections.Generic;
using pdftron.PDF.PDFA;

namespace Ralbenex.Common.PDFNet.PDFA
{
    /// <summary>One PDF/A rule that a document breaks.</summary>
    public class Erreurs
    {
        public Erreurs(string code, string message)
        {
            Code = code;
            Message = message;
        }

        public string Code { get; }
        public string Message { get; }

        public string Description() => Message + " (" + Code + ")";
    }

    /// <summary>
    /// Checks and converts documents to PDF/A-1b with PDFNet's PDF/A module.
    /// </summary>
    public class PDFAHelper
    {
        private PDFAHelper() { }

        public static PDFAHelper Create() => new PDFAHelper();

        /// <summary>The errors of the file against PDF/A-1b; an empty list when it conforms.</summary>
        public void Valider(string pdfPath, ref List<Erreurs> erreurs)
        {
            if (erreurs == null)
                erreurs = new List<Erreurs>();
            using (var pdfa = new PDFACompliance(false, pdfPath, null, PDFACompliance.Conformance.e_Level1B, null, 10, false))
                Lire(pdfa, erreurs);
        }

        /// <summary>
        /// Writes the PDF/A-1b conversion of pdfSource to pdfDestination. With verifier, the written file is checked again
        /// and erreurs holds what it still breaks; otherwise erreurs holds what the conversion could not mend.
        /// </summary>
        public void Convertir(string pdfSource, string pdfDestination, bool verifier, out List<Erreurs> erreurs)
        {
            erreurs = new List<Erreurs>();
            using (var pdfa = new PDFACompliance(true, pdfSource, null, PDFACompliance.Conformance.e_Level1B, null, 10, false))
            {
                if (!pdfa.IsConverted())
                {
                    Lire(pdfa, erreurs);
                    return;
                }
                pdfa.SaveAs(pdfDestination, false);
                if (!verifier)
                    Lire(pdfa, erreurs);
            }
            if (verifier)
                Valider(pdfDestination, ref erreurs);
        }

        private static void Lire(PDFACompliance pdfa, List<Erreurs> erreurs)
        {
            for (int i = 0; i < pdfa.GetErrorCount(); i++)
            {
                var code = pdfa.GetError(i);
                erreurs.Add(new Erreurs(code.ToString(), PDFACompliance.GetPDFAErrorMessage(code)));
            }
        }
    }
}
