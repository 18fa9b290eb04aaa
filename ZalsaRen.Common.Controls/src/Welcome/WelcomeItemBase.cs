using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls.Welcome
{
    /// <summary>
    /// A panel of a welcome screen: a title band (gradient, text with a shadow) over the body.
    /// The skin renderer sets its colours in SetupWelcomeItem unless CustomizeColors is on.
    /// </summary>
    public class WelcomeItemBase : Control
    {
        public WelcomeItemBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BorderColor = SystemColors.ControlDark;
            BorderWidth = 1;
            GradientTop = SystemColors.ControlLightLight;
            GradientBottom = SystemColors.Control;
            TextColor = SystemColors.ControlText;
            TextShadowColor = Color.Empty;
            TitleShadingOpacity = 255;
        }

        /// <summary>When true the skin leaves the colours set on the item.</summary>
        [DefaultValue(false)]
        public bool HasCustomColors { get; set; }

        /// <summary>Asked by the skin renderers before they colour the item.</summary>
        public virtual bool CustomizeColors()
        {
            return HasCustomColors;
        }

        public Color BorderColor { get; set; }

        [DefaultValue(1)]
        public int BorderWidth { get; set; }

        public Color GradientTop { get; set; }
        public Color GradientBottom { get; set; }
        public Color TextColor { get; set; }
        public Color TextShadowColor { get; set; }

        /// <summary>Opacity (0..255) of the title band's gradient.</summary>
        [DefaultValue(255)]
        public int TitleShadingOpacity { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (SkinManager.Renderer != null)
                SkinManager.Renderer.SetupWelcomeItem(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int titleHeight = Font.Height + 8;
            Rectangle title = new Rectangle(0, 0, Width, titleHeight);
            ControlTools.DrawGradient(e.Graphics, title, Color.FromArgb(TitleShadingOpacity, GradientTop), Color.FromArgb(TitleShadingOpacity, GradientBottom), true);
            Rectangle text = new Rectangle(6, 0, Width - 12, titleHeight);
            if (TextShadowColor != Color.Empty)
            {
                Rectangle shadow = text;
                shadow.Offset(1, 1);
                TextRenderer.DrawText(e.Graphics, Text, Font, shadow, TextShadowColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, text, TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (BorderWidth > 0)
            {
                using (Pen pen = new Pen(BorderColor, BorderWidth))
                    e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - BorderWidth, Height - BorderWidth));
            }
        }
    }
}
