using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Ralbenex.GALRONEX.Common.Image
{
    /// <summary>
    /// An image read from a file (a page preview, a signature). The file is read once into memory, so it can be
    /// deleted or replaced while the image is in use.
    /// </summary>
    public class ImageFromFile : IDisposable
    {
        private Bitmap _bitmap;

        public ImageFromFile(string chemin)
        {
            Chemin = chemin;
            using (var ms = new MemoryStream(File.ReadAllBytes(chemin)))
            using (var image = System.Drawing.Image.FromStream(ms))
                _bitmap = new Bitmap(image);
        }

        public string Chemin { get; }

        public Bitmap Bitmap => _bitmap;

        /// <summary>The image as PNG bytes.</summary>
        public byte[] ImageToByte()
        {
            using (var ms = new MemoryStream())
            {
                _bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public void Dispose()
        {
            _bitmap?.Dispose();
            _bitmap = null;
        }
    }
}
