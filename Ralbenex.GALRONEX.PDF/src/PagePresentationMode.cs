namespace Ralbenex.GALRONEX.PDF
{
    /// <summary>
    /// Numbering starts at one, so the zero value of this type is not a defined mode.
    /// </summary>
    public enum PagePresentationMode
    {
        /**
		 * Display one page at a time.
		 * This mode is equivalent to PDFDraw.SetContinuous(false).
		 */
        e_single_page = 1,
        /**
		 * Display the pages in one column (default).
		 * This mode is equivalent to PDFDraw.SetContinuous(true).
		 */
        e_single_continuous,
        /**
		 * Display the pages two at a time.
		 */
        e_facing,
        /**
		 * Display the PDF.FacingPages in continuous mode.
		 */
        e_facing_continuous,
        /**
		 * Display the PDF.FacingPages with the first page on the
		 * right side, as in a book cover.
		 */
        e_facing_cover,
        /**
		 * Display the PDF.FacingPages with the first page on the
		 * right side, as in a book cover. Additionally, display
		 * the PDF.FacingPages in continuous mode.
		 */
        e_facing_continuous_cover,
    }
}
