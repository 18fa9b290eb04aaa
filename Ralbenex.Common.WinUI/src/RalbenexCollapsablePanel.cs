using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Enumerations;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Panneau à en-tête (Header) et corps (Body) qu'un double clic sur l'en-tête replie ou déplie, aux
    /// couleurs du style courant (Style.RalbenexCollapsablePanel, ou RalbenexCollapsablePanel2 au niveau 2).
    /// </summary>
    public class RalbenexCollapsablePanel : Panel
    {
        private readonly Panel _header = new Panel { Dock = DockStyle.Top };
        private readonly Panel _body = new Panel { Dock = DockStyle.Fill };
        private ControlDisplayLevel _displayLevel = ControlDisplayLevel.Level1;
        private bool _collapsed;
        private int _expandedHeight;

        public RalbenexCollapsablePanel()
        {
            // Body (Fill) is added before header (Top), so the header docks first and the body
            // fills the rest.
            Controls.Add(_body);
            Controls.Add(_header);
            _header.Paint += Header_Paint;
            // Without a style, collapsing is always allowed.
            _header.DoubleClick += (s, e) => { if (Style == null || Style.AllowCollapse) Collapsed = !Collapsed; };
            ApplyCurrentStyle();
        }

        public event EventHandler PanelCollapsed;
        public event EventHandler PanelExpanded;

        [Browsable(false)]
        public Panel Header { get { return _header; } }
        [Browsable(false)]
        public Panel Body { get { return _body; } }

        /// <summary>
        /// The text is drawn in the header, so changing it repaints the header.
        /// </summary>
        public override string Text { get { return base.Text; } set { base.Text = value; _header.Invalidate(); } }

        [Category("Ralbenex"), DefaultValue(ControlDisplayLevel.Level1)]
        public ControlDisplayLevel DisplayLevel
        {
            get { return _displayLevel; }
            set { _displayLevel = value; ApplyCurrentStyle(); }
        }

        protected RalbenexCollapsablePanelStyle Style
        {
            // Read from StyleManager on every access, so it follows the current style. Level 2
            // uses RalbenexCollapsablePanel2.
            get { return _displayLevel == ControlDisplayLevel.Level2 ? StyleManager.Style.RalbenexCollapsablePanel2 : StyleManager.Style.RalbenexCollapsablePanel; }
        }

        /// <summary>Whether only the header shows.</summary>
        [DefaultValue(false)]
        public bool Collapsed
        {
            get { return _collapsed; }
            set
            {
                // Returning on an unchanged value keeps _expandedHeight from being overwritten
                // with the header height and avoids raising the event twice.
                if (_collapsed == value) return;
                _collapsed = value;
                // The height is saved before shrinking to the header. Expanding restores it, never
                // below the header height.
                if (value) { _expandedHeight = Height; _body.Visible = false; Height = _header.Height; if (PanelCollapsed != null) PanelCollapsed(this, EventArgs.Empty); }
                else { _body.Visible = true; Height = Math.Max(_expandedHeight, _header.Height); if (PanelExpanded != null) PanelExpanded(this, EventArgs.Empty); }
            }
        }

        public void ApplyCurrentStyle()
        {
            RalbenexCollapsablePanelStyle s = Style;
            if (s == null) return;
            // A header height of zero or less falls back to 24 pixels.
            _header.Height = s.HeaderHeight > 0 ? s.HeaderHeight : 24;
            _body.BackColor = s.BodyBackColor;
        }

        private void Header_Paint(object sender, PaintEventArgs e)
        {
            RalbenexCollapsablePanelStyle s = Style;
            Rectangle r = _header.ClientRectangle;
            // An empty rectangle would make LinearGradientBrush throw, for example while the panel
            // is sized to zero.
            if (r.Width <= 0 || r.Height <= 0) return;
            Color c1 = s == null ? SystemColors.Control : s.HeaderGradientColor1;
            Color c2 = s == null ? SystemColors.ControlDark : s.HeaderGradientColor2;
            using (var b = new LinearGradientBrush(r, c1, c2, LinearGradientMode.Vertical)) e.Graphics.FillRectangle(b, r);
            Font f = s != null && s.TextFont != null ? s.TextFont : Font;
            TextRenderer.DrawText(e.Graphics, Text, f, r, s == null ? ForeColor : s.TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
