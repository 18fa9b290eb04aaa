/*
 * Pairs a BitmapOSF with its PdfBox placement; ToByteArray rereads the file at the bitmap's path
 * into bytes.
 */
using Ralbenex.GALRONEX.Common.Image;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;

namespace Ralbenex.GALRONEX.PDF.PDFNet
{
	public class PdfImage
	{
		public BitmapOSF Image;
		public PdfBox Emplacement;

		public PdfImage(BitmapOSF bitmapOSF, PdfBox emplacement)
		{
			this.Emplacement = emplacement;
			this.Image = bitmapOSF;
		}

		public byte[] ToByteArray()
		{
			using (var image = new ImageFromFile(this.Image.Chemin))
			{
				return image.ImageToByte();
			}
		}
	}
}
