namespace Ralbenex.GALRONEX.PDF
{
    /// <summary>
    /// With e_zoom the zoom factor is set elsewhere; the other modes derive it from the window
    /// size.
    /// </summary>
    public enum PageViewMode
    {
        /**
		 * The viewer should fit the entire page
		 * within the window both vertically and horizontally.
		 */
        e_fit_page,
        /**
		 * The viewer should fit the width of the page
		 * within the window.
		 */
        e_fit_width,
        /**
		 * The viewer should fit the height of the page
		 * within the window.
		 */
        e_fit_height,
        /**
		 * The viewer should use the zoom factor set by
		 * PDFDraw.setZoom
		 */
        e_zoom,
    }
}
