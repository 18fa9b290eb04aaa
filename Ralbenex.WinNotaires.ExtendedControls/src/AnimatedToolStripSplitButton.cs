/*
 * Makes a tool strip split button whose highlight fades out after the mouse leaves. A 20 ms timer
 * repaints the button while an opacity value changes. On each repaint, a rendering of the selected
 * look is blended over a rendering of the unselected look at that opacity. OnMouseLeave calls
 * FadeOut, which sets the starting opacity and the step and then starts the timer. Each tick adds
 * the step and repaints, until the opacity leaves the range 1 to 254. OnPaint builds both
 * renderings through CreateBitmap, forcing what Selected returns through a shared field.
 */
using ZalsaRen.Common.Controls;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    [ToolboxBitmap(typeof(ToolStripSplitButton))]
    public class AnimatedToolStripSplitButton : ToolStripSplitButton
    {
        /// <summary>
        /// When set, overrides what Selected returns so that CreateBitmap can render the item as
        /// selected or unselected; OnPaint sets it back to null after each blend.
        /// </summary>
        private bool? _forcedSelectedState = null;
        private Timer _timer = new Timer();
        /// <summary>
        /// Alpha of the selected rendering, from 0 to 255; -1 means no fade is running and the base
        /// painting is used.
        /// </summary>
        private int _opacity = -1;
        /// <summary>
        /// Amount added to _opacity on each tick; a negative step fades the highlight out.
        /// </summary>
        private int _direction = -1;

        bool isMouseInside = false;

        public AnimatedToolStripSplitButton()
        {
            _timer = new Timer();
            _timer.Interval = 20;
            _timer.Tick += new EventHandler(OnTimer);
            _timer.Enabled = false;
        }

        /// <summary>
        /// Uses the owning tool strip's renderer, falls back to the parent's renderer, and is null
        /// when the item has neither.
        /// </summary>
        internal ToolStripRenderer Renderer
        {
            get
            {
                if (Owner != null)
                {
                    return Owner.Renderer;
                }
                if (Parent != null)
                {
                    return Parent.Renderer;
                }
                return null;
            }
        }

        public override bool Selected
        {
            get
            {
                if (_forcedSelectedState != null && _forcedSelectedState.HasValue)
                {
                    return _forcedSelectedState.Value;
                }

                return base.Selected;
            }
        }

        private Bitmap CreateBitmap()
        {
            // Paints the item into a bitmap of its own size: the owner's background is drawn
            // shifted by the item's bounds so that only the part behind the item lands in the
            // bitmap, then the base painting is drawn on top, reading Selected as forced by the
            // caller.
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            Bitmap b = new Bitmap(Width, Height);

            using (Graphics g = Graphics.FromImage(b))
            {
                using (BufferedGraphics bg = BufferedGraphicsManager.Current.Allocate(g, rect))
                {
                    Graphics g2 = bg.Graphics;
                    g2.TranslateTransform(-Bounds.Left, -Bounds.Top);
                    Renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(g2, Owner));
                    // Undoes the shift so the item paints itself in its own local coordinates.
                    g2.TranslateTransform(Bounds.Left, Bounds.Top);
                    base.OnPaint(new PaintEventArgs(g2, rect));
                    bg.Render();
                }
            }
            return b;
        }

        protected override void Dispose(bool disposing)
        {
            if (_timer != null)
            {
                _timer.Dispose();
            }

            _timer = null;

            base.Dispose(disposing);
        }

        private void OnTimer(object sender, EventArgs e)
        {
            // A negative opacity means idle, so a tick arriving after the fade has ended does
            // nothing.
            if (_opacity >= 0)
            {
                _opacity += _direction;

                // Example of a fade out with step -45 starting at 210: the opacity goes 165, 120,
                // 75, 30, then -15 ends the fade after five ticks.
                if (_opacity <= 0 || _opacity >= 255)
                {
                    _opacity = -1;
                    _timer.Enabled = false;
                }

                Invalidate();

                ControlTools.DispatchPaintMessages();
            }
        }

        private void FadeOut()
        {
            // Step used when the cursor left onto empty space; when it is over another item of the
            // owner, the faster -115 is used instead, giving 140, then 25, then an end after two
            // ticks.
            int direction = -45;

            Point point = this.Owner.PointToClient(Cursor.Position);

            foreach (ToolStripItem item in this.Owner.Items)
            {
                if (item.Bounds.Contains(point))
                {
                    direction = -115;

                }
            }


            if (ToolStripDropDownMenuEx.IsAnimationEnabled)
            {
                // A fade already in progress keeps its current opacity and only takes the new
                // step.
                if (_opacity < 0)
                {
                    _opacity = 255 + direction;
                }

                _direction = direction;

                _timer.Enabled = true;
            }
        }

        private void FadeIn()
        {
            if (ToolStripDropDownMenuEx.IsAnimationEnabled)
            {
                if (_opacity < 0)
                {
                    _opacity = 0;
                }

                _direction = 105;

                _timer.Enabled = true;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseInside = false;

            if (!Selected)
            {
                FadeOut();
            }

            base.OnMouseLeave(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseInside = true;
            base.OnMouseEnter(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Owner == null)
            {
                return;
            }

            // While a fade runs and the button isn't pressed, the unselected look is drawn opaque
            // and the selected look is drawn over it at _opacity, so the highlight dims step by
            // step.
            if (!Pressed && _opacity >= 0 && _opacity <= 255)
            {
                _forcedSelectedState = false;
                using (Bitmap b = CreateBitmap())
                {
                    e.Graphics.DrawImageUnscaled(b, new Point(0, 0));
                }

                _forcedSelectedState = true;
                using (Bitmap b = CreateBitmap())
                {
                    ControlTools.DrawImageAlpha(e.Graphics, b, new Rectangle(0, 0, Width, Height), _opacity);
                }

                // Reset so that Selected reports the base state again outside of painting.
                _forcedSelectedState = null;
            }
            else
            {
                base.OnPaint(e);
            }
        }

        protected override ToolStripDropDown CreateDefaultDropDown()
        {
            return new ToolStripDropDownMenuEx(this, true);
        }

    }
}
