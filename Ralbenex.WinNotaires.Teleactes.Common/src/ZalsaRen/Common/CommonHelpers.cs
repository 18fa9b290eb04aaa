using System;
using System.Drawing.Imaging;
using System.IO;

namespace ZalsaRen.Common
{
    /// <summary>
    /// The bytes of an image, to be written in base 64 in a flux.
    /// </summary>
    public static class ImageToBase64
    {
        public static byte[] GetBytesFromImage(System.Drawing.Image image)
        {
            if (image == null) return null;
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}

