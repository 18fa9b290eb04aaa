using System.IO;
using System.Windows.Media.Imaging;

namespace Ralbenex.Common.Controls.WPF
{
    /// <summary>Turns the WinForms images of the shared icon strip into WPF image sources.</summary>
    public static class Converter
    {
        /// <summary>The image as a frozen BitmapImage (PNG, so transparency is kept); null for null.</summary>
        public static BitmapImage BitmapToBitmapImage(this System.Drawing.Image image)
        {
            if (image == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                BitmapImage result = new BitmapImage();
                result.BeginInit();
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.StreamSource = ms;
                result.EndInit();
                result.Freeze();
                return result;
            }
        }
    }
}
