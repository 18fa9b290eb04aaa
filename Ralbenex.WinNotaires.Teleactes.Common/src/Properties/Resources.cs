using System.Drawing;
using System.IO;

namespace Ralbenex.WinNotaires.Teleactes.Common.Properties
{
    /// <summary>
    /// The images shipped with this library (src/Properties/Images, embedded).
    /// </summary>
    public static class Resources
    {
        /// <summary>The empty seal put on a deed text before it is signed.</summary>
        public static Bitmap sceau_vide
        {
            get { return GetImage("sceau_vide.png"); }
        }

        private static Bitmap GetImage(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Ralbenex.WinNotaires.Teleactes.Common.Properties.Images." + name))
            {
                if (stream == null)
                    throw new FileNotFoundException("Image absente de la bibliothèque : " + name);
                using (var image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
        }
    }
}
