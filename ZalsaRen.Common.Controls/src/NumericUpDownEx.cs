using System.ComponentModel;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>A numeric up-down painted by the skin (the style sheet merges its button with the select style).</summary>
    public class NumericUpDownEx : NumericUpDown, ISkinable
    {
        private SystemSkinRenderer _renderer;
        private string _cssClass = string.Empty;

        [DefaultValue("")]
        [Category("Appearance")]
        public string CssClass
        {
            get { return _cssClass; }
            set { _cssClass = value; Invalidate(); }
        }

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get { return _renderer ?? WinnotForm.FindControlRenderer(this) ?? SkinManager.Renderer; }
            set { _renderer = value; Invalidate(); }
        }
    }
}
