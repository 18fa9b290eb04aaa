/*
 * Paints a dialog banner: the skin renderer fills the background, then the title is drawn in bold,
 * an information text below it, and a dark line along the bottom row. The title is the control's
 * Text, or the owning form's Text when that is empty. Changing InformationText or the renderer
 * invalidates the control, so the next paint uses the new value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// The band at the top of a dialog: the form's title in bold and, under it, an information
    /// text, over the skin's wizard-header background (window colour by default) with a line at
    /// the bottom.
    /// </summary>
    public class WizardHeader : Control, ISkinable
    {
        private string _informationText = string.Empty;
        private SystemSkinRenderer _renderer;

        [DefaultValue("")]
        [Category("Appearance")]
        public string CssClass { get; set; } = string.Empty;

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            // Falls back from the renderer set on this control to what
            // WinnotForm.FindControlRenderer returns, and then to SkinManager.Renderer.
            get { return _renderer ?? WinnotForm.FindControlRenderer(this) ?? SkinManager.Renderer; }
            set { _renderer = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            PaintTabArgs args = new PaintTabArgs(e.Graphics, ClientRectangle, false, TabAlignment.Top);
            SkinRenderer.PaintWizardHeaderBackground(this, args);
        }

        public WizardHeader()
        {
            // UserPaint with AllPaintingInWmPaint runs OnPaintBackground and OnPaint in one
            // buffered pass, and ResizeRedraw repaints the whole band on resize, since both text
            // boxes depend on Width and Height.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        [DefaultValue("")]
        [Category("Appearance")]
        public string InformationText
        {
            get { return _informationText; }
            set
            {
                _informationText = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string title = !string.IsNullOrEmpty(Text) ? Text : (FindForm() != null ? FindForm().Text : string.Empty);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                // With a bold.Height of 15, the title box is (10, 6, Width - 20, 17) and the
                // information box starts at (20, 23) with a height of Height - 25.
                TextRenderer.DrawText(e.Graphics, title, bold, new Rectangle(10, 6, Width - 20, bold.Height + 2), ForeColor, TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(e.Graphics, _informationText, Font, new Rectangle(20, 8 + bold.Height, Width - 30, Height - bold.Height - 10), ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }
}
