/*
 * Mutable width and height pair of doubles, set by the constructor.
 */
namespace Ralbenex.GALRONEX.PDF.PDFNet
{
	public class PdfSize
	{
		public double Width;

		public double Height;

		public PdfSize(double width, double height)
		{
			this.Width = width;
			this.Height = height;
		}
	}

}
