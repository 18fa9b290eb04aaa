/*
 * Exposes three images from the assembly's resources. Each is read once into a static field when
 * the class is first used, so every caller gets the same shared instance.
 */
namespace Ralbenex.Common.WinUI
{
    public class Images
    {
        static readonly System.Drawing.Image _close = Ralbenex.Common.WinUI.Properties.Resources.close;
        static readonly System.Drawing.Image _maximize = Ralbenex.Common.WinUI.Properties.Resources.maximize;
        static readonly System.Drawing.Image _collapseLarge = Ralbenex.Common.WinUI.Properties.Resources.Collapse_large;
        public static System.Drawing.Image Close { get { return _close; } }
        public static System.Drawing.Image Maximize { get { return _maximize; } }
        public static System.Drawing.Image CollapseLarge { get { return _collapseLarge; } }
    }
}
