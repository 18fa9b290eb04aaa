/*
 * Holds a box's top and left position plus its own size object.
 */
namespace Ralbenex.GALRONEX.PDF.PDFNet
{
	public class PdfBox
	{
		public double Top;
		public double Left;
		public PdfSize Size;
		
		public PdfBox(double top, double left, PdfSize size)
		{
			Top = top;
			Left = left;
			// Builds a new PdfSize from the argument's width and height.
			Size = new PdfSize(size.Width,size.Height);
		}
	}
}
