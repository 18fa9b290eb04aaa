using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// A push button whose ImageIndex takes its icon from SharedImageList. DrawMode picks the
    /// look: a plain button, a flat tool-bar button, a translucent glass button, or the
    /// style-sheet look of the skin. A button with a ContextMenuStrip opens it when clicked if
    /// AlwaysPopupContextMenu is on.
    /// </summary>
    public class IconButton : Button, ISkinable
    {
        public enum IconButtonDrawMode
        {
            Normal,
            Toolbar,
            GlassOpacity,
            DrawLikeTransim
        }

        private IconButtonDrawMode _drawMode = IconButtonDrawMode.Normal;
        private SystemSkinRenderer _renderer;
        private string _cssClass = string.Empty;

        public IconButton()
        {
            ImageList = SharedImageList.ImageList;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        [DefaultValue(IconButtonDrawMode.Normal)]
        [Category("Appearance")]
        public IconButtonDrawMode DrawMode
        {
            get { return _drawMode; }
            set
            {
                _drawMode = value;
                FlatStyle = (value == IconButtonDrawMode.Toolbar || value == IconButtonDrawMode.GlassOpacity) ? FlatStyle.Flat : FlatStyle.Standard;
                if (FlatStyle == FlatStyle.Flat)
                {
                    FlatAppearance.BorderSize = 0;
                    BackColor = Color.Transparent;
                }
                Invalidate();
            }
        }

        [DefaultValue(false)]
        [Category("Behavior")]
        public bool AlwaysPopupContextMenu { get; set; }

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

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (AlwaysPopupContextMenu && ContextMenuStrip != null)
                ContextMenuStrip.Show(this, new Point(0, Height));
        }
    }
}
