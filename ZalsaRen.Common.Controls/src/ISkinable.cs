/*
 * A window that carries a settable SystemSkinRenderer and a CSS class name.
 */
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    public interface ISkinable : IWin32Window
    {
        SystemSkinRenderer SkinRenderer { get; set; }

        string CssClass { get; set; }
    }
}
