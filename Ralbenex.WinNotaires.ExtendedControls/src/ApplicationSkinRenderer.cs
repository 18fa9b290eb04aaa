using System.Drawing;
using ZalsaRen.Common.Controls;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// The common controls' renderer in the colours of the application skin (UIOptions.Skin).
    /// </summary>
    public class ApplicationSkinRenderer : SystemSkinRenderer
    {
        public override Color HighlightColor { get { return UIOptions.Skin.HighlightColor; } }

        public override Color ControlBorderColor { get { return UIOptions.Skin.ControlBorderColor; } }
    }
}
