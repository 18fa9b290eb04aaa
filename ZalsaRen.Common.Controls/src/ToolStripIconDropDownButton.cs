using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>A tool-strip drop-down button whose ImageIndex is an icon of SharedImageList.</summary>
    public class ToolStripIconDropDownButton : ToolStripDropDownButton
    {
        public ToolStripIconDropDownButton()
        {
            ToolStripIconButton.RendererOverride();
        }

        public ToolStripIconDropDownButton(string text, int imageIndex) : base(text)
        {
            ToolStripIconButton.RendererOverride();
            ImageIndex = imageIndex;
        }

        [Category("Appearance")]
        [DefaultValue(-1)]
        public new int ImageIndex
        {
            get
            {
                ToolStripIconButton.CheckOwnerImageList(Owner);
                return base.ImageIndex;
            }
            set
            {
                ToolStripIconButton.CheckOwnerImageList(Owner);
                base.ImageIndex = value;
            }
        }
    }

    /// <summary>A text box on a tool strip, skinned like the other text boxes.</summary>
    public class ToolStripTextBoxEx : ToolStripControlHost
    {
        public ToolStripTextBoxEx() : base(new ToolStripTextBoxControl())
        {
        }

        [Browsable(false)]
        public TextBoxEx TextBox
        {
            get { return (TextBoxEx)Control; }
        }

        /// <summary>The hosted box; the skin draws its border with the tool-strip background under it.</summary>
        public class ToolStripTextBoxControl : TextBoxEx, ISkinable
        {
            private SystemSkinRenderer _renderer;

            [DefaultValue("")]
            public string CssClass { get; set; } = string.Empty;

            public SystemSkinRenderer SkinRenderer
            {
                get { return _renderer ?? WinnotForm.FindControlRenderer(this) ?? SkinManager.Renderer; }
                set { _renderer = value; Invalidate(); }
            }
        }
    }
}
