/*
 * Paints a fading focus glow for one control onto its parent, because the glow lies outside the
 * control's own bounds. A focus change invalidates the area around the control. The parent's next
 * paint draws the rings only while the control is focused and visible and the skin supports the
 * glow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Draws a soft glow around a focused control on its parent, when the skin asks for it
    /// (SystemSkinRenderer.SupportsFocusedControlGlow).
    /// </summary>
    public class GlowManager
    {
        private readonly Control _control;
        private Control _parent;

        private GlowManager(Control control)
        {
            _control = control;
            _control.GotFocus += OnFocusChanged;
            _control.LostFocus += OnFocusChanged;
            _control.ParentChanged += OnParentChanged;
            // Runs once here so that a parent the control already has gets hooked.
            OnParentChanged(null, EventArgs.Empty);
        }

        public static GlowManager CreateGlowManager(Control control)
        {
            return control == null ? null : new GlowManager(control);
        }

        private void OnParentChanged(object sender, EventArgs e)
        {
            // Unhooks the old parent so that a control moved elsewhere paints nothing there.
            if (_parent != null)
                _parent.Paint -= OnParentPaint;
            _parent = _control.Parent;
            if (_parent != null)
                _parent.Paint += OnParentPaint;
        }

        private void OnFocusChanged(object sender, EventArgs e)
        {
            if (_parent != null)
            {
                Rectangle r = _control.Bounds;
                // Four pixels cover the outermost ring, which is drawn 3 pixels out.
                r.Inflate(4, 4);
                _parent.Invalidate(r);
            }
        }

        private void OnParentPaint(object sender, PaintEventArgs e)
        {
            if (!_control.Focused || !_control.Visible)
                return;
            SystemSkinRenderer renderer = SkinManager.Renderer;
            if (renderer == null || !renderer.SupportsFocusedControlGlow())
                return;
            Rectangle r = _control.Bounds;
            // i = 3, 2, 1 gives alpha 40, 80 and 120, so the ring nearest the control is the most
            // opaque.
            for (int i = 3; i >= 1; i--)
            {
                Rectangle ri = r;
                ri.Inflate(i, i);
                using (Pen pen = new Pen(Color.FromArgb(40 * (4 - i), renderer.HighlightColor)))
                    e.Graphics.DrawRectangle(pen, ri);
            }
        }
    }
}
