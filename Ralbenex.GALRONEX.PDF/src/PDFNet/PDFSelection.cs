/*
 * Carries one located match: a page number, a PdfBox location, the search expression and
 * ContenuAbrege.
 */
namespace Ralbenex.GALRONEX.PDF.PDFNet
{
    public class PDFSelection
    {
        #region proprietes
        public int PageNumero { get; set; }
        public PdfBox Localisation { get; set; }
        public string SearchExpression { get; set; }
        public string ContenuAbrege { get; set; }
        #endregion
    }
}
