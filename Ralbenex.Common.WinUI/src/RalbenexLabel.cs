/*
 * A label that copies font, colours, auto-size and text rendering mode from the shared
 * StyleManager style, taking the second label style when DisplayLevel is Level2. It applies the
 * style at construction, whenever DisplayLevel is set and on each StyleManager.StyleChanged; the
 * subscription to that static event is removed on dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Design;
using Ralbenex.Common.WinUI.Enumerations;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Label qui prend la police, les couleurs et le rendu du style courant (Style.RalbenexLabel, ou
    /// Style.RalbenexLabel2 au niveau d'affichage 2) et les suit quand le style change.
    /// </summary>
    [Designer(typeof(RalbenexLabelDesigner))]
    public class RalbenexLabel : Label
    {
        private ControlDisplayLevel _displayLevel = ControlDisplayLevel.Level1;

        public RalbenexLabel()
        {
            ApplyCurrentStyle();
            StyleManager.StyleChanged += StyleManager_StyleChanged;
        }

        [Category("Ralbenex"), DefaultValue(ControlDisplayLevel.Level1)]
        public ControlDisplayLevel DisplayLevel
        {
            get { return _displayLevel; }
            // Re-applies at once, so switching level swaps in the other label style's values.
            set { _displayLevel = value; ApplyCurrentStyle(); }
        }

        protected RalbenexLabelStyle Style
        {
            get { return _displayLevel == ControlDisplayLevel.Level2 ? StyleManager.Style.RalbenexLabel2 : StyleManager.Style.RalbenexLabel; }
        }

        /// <summary>Takes the style's values.</summary>
        public void ApplyCurrentStyle()
        {
            RalbenexLabelStyle s = Style;
            // With no style for this level nothing changes, and the label keeps its current
            // values.
            if (s == null) return;
            AutoSize = s.AutoSize;
            // A null style font leaves the label's font as it is; the colours are copied even when
            // empty.
            if (s.Font != null) Font = s.Font;
            ForeColor = s.ForeColor;
            BackColor = s.BackColor;
            UseCompatibleTextRendering = s.UseCompatibleTextRendering;
        }

        private void StyleManager_StyleChanged(object sender, EventArgs e)
        {
            ApplyCurrentStyle();
        }

        protected override void Dispose(bool disposing)
        {
            // StyleChanged is static, so without this the event would keep holding a handler on
            // the disposed label.
            if (disposing) StyleManager.StyleChanged -= StyleManager_StyleChanged;
            base.Dispose(disposing);
        }
    }
}
