/*
 * A panel whose background the skin renderer paints over the standard one, styled by CssClass. The
 * renderer is the one set on the panel, otherwise the one WinnotForm.FindControlRenderer finds for
 * it, otherwise SkinManager.Renderer. Changing either property repaints the panel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>A panel painted by the skin renderer (its background follows the skin).</summary>
    public class PanelEx : Panel, ISkinable
    {
        private SystemSkinRenderer _renderer;
        private string _cssClass = string.Empty;

        public PanelEx()
        {
            // With UserPaint and double buffering, the skin background is drawn into an off-screen
            // buffer. SupportsTransparentBackColor lets BackColor be Transparent.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        [DefaultValue("")]
        [Category("Appearance")]
        public string CssClass
        {
            get { return _cssClass; }
            set
            {
                // Setting the same class again causes no repaint.
                if (_cssClass != value)
                {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get
            {
                // The fallback is looked up at each get and not stored, so a renderer found later
                // is still picked up.
                if (_renderer == null)
                    return WinnotForm.FindControlRenderer(this) ?? SkinManager.Renderer;
                return _renderer;
            }
            set
            {
                if (_renderer != value)
                {
                    _renderer = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base fills BackColor first, then the skin draws over the whole client rectangle.
            base.OnPaintBackground(e);
            PaintRectArgs args = new PaintRectArgs(e.Graphics, ClientRectangle);
            SkinRenderer.PaintPanelBackground(this, args);
        }
    }
}
