/*
 * A ToolStrip drop-down button that cross-fades between its normal and highlighted look as the
 * mouse enters and leaves, and can draw a counter over itself. Mouse events set a fade step and
 * start a 20 ms timer. Each tick moves the opacity by that step and repaints. OnPaint renders the
 * button twice off-screen, forcing Selected to false and then true, and blends the highlighted
 * copy over the normal one at the current opacity. Fades only start when
 * ToolStripDropDownMenuEx.IsAnimationEnabled is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;

using ZalsaRen.Common.Controls;
using static ZalsaRen.Common.Controls.SkinManager;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Represents a Windows drop-down button that can contain items and primarly display an image, like a group header
    /// </summary>
    [ToolboxBitmap(typeof(ToolStripDropDownButton)), DefaultProperty("Items")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class AnimatedToolStripDropDownButton : ToolStripDropDownButton
    {
        #region Variables

        /// <summary>
        /// Null means Selected reports the base value. OnPaint sets this to false or true around
        /// each CreateBitmap call so the base painter draws the look it wants.
        /// </summary>
        private bool? _forcedSelectedState = null;

        #endregion

        #region Properties

        /// <summary>
        /// OnPaint returns early without an Owner, so CreateBitmap always reaches this with the
        /// Owner branch.
        /// </summary>
        internal ToolStripRenderer Renderer
        {
            get
            {
                if (Owner != null)
                    return Owner.Renderer;
                else if (Parent != null)
                    return Parent.Renderer;
                else
                    return null;
            }
        }

        public override bool Selected
        {
            get
            {
                if (_forcedSelectedState.HasValue && _forcedSelectedState.HasValue)
                    return _forcedSelectedState.Value;
                else
                    return base.Selected;
            }
        }

        /// <summary>
        /// Returns a new bitmap of the button's full size, which the caller must dispose; its look
        /// depends on what Selected returns during the call.
        /// </summary>
        private Bitmap CreateBitmap()
        {
            var bounds = new Rectangle(0, 0, this.Width, this.Height);
            var image = new Bitmap(this.Width, this.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                using (BufferedGraphics doubleBufferGraphics = BufferedGraphicsManager.Current.Allocate(g, bounds))
                {
                    Graphics graph = doubleBufferGraphics.Graphics;

                    // The strip background is drawn in strip coordinates, so shifting by this
                    // button's Bounds brings its slice to the bitmap origin. The shift is undone
                    // before the button paints itself at 0,0.
                    graph.TranslateTransform(-this.Bounds.Left, -this.Bounds.Top);
                    Renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(graph, Owner));
                    graph.TranslateTransform(this.Bounds.Left, this.Bounds.Top);

                    base.OnPaint(new PaintEventArgs(graph, bounds));

                    // Copies the buffered drawing into the bitmap's Graphics.
                    doubleBufferGraphics.Render();
                }
            }

            return image;
        }

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the AnimatedToolStripDropDownButton class.
        /// </summary>
        public AnimatedToolStripDropDownButton()
        {
            _timer = new Timer();
            _timer.Interval = 20;
            _timer.Tick += new EventHandler(OnTimer);
            _timer.Enabled = false;

        }

        protected override void Dispose(bool disposing)
        {
            if (_timer != null) _timer.Dispose();
            _timer = null;

            base.Dispose(disposing);
        }

        #endregion

        #region Animation

        private System.Windows.Forms.Timer _timer = new Timer();
        /// <summary>
        /// A value of -1 means no fade is running; otherwise it is the alpha (0 to 255) of the
        /// highlighted image.
        /// </summary>
        private int _opacity = -1;
        private int _direction = -1;

        private void OnTimer(object sender, EventArgs e)
        {
            // Fading in from 0 with a step of 105 gives 105, 210, then 315, which stops and resets
            // to -1. Fading out from 255 by -30 reaches 15 and then -15, which stops.
            if (_opacity >= 0)
            {
                _opacity += _direction;
                if (_opacity <= 0)
                {
                    _opacity = -1;
                    _timer.Enabled = false;
                }
                else if (_opacity >= 255)
                {
                    _opacity = -1;
                    _timer.Enabled = false;
                }

                // The final tick repaints too, so once opacity is reset the button is drawn by the
                // plain paint path.
                Invalidate();
                ControlTools.DispatchPaintMessages();
            }
        }

        private void FadeOut()
        {
            // A slower step applies when FadesIn is set. Otherwise the step is -45, or -115 if the
            // cursor is over any item of the owning strip, so moving to a neighbour fades faster.
            int direction = -30;

            if (!this.FadesIn && this.Owner != null)
            {
                direction = -45;
                Point pt = this.Owner.PointToClient(Cursor.Position);
                foreach (ToolStripItem item in this.Owner.Items)
                {
                    if (item.Bounds.Contains(pt))
                        direction = -115;
                }
            }

            if (ToolStripDropDownMenuEx.IsAnimationEnabled)
            {
                // An opacity that is already running is kept, so a fade reversed mid-way continues
                // from its current alpha instead of jumping.
                if (_opacity < 0)
                {
                    if (!this.FadesIn)
                        _opacity = 255;
                    else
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
                // As in FadeOut, a fade already in progress continues from its current opacity.
                if (_opacity < 0)
                    _opacity = 0;
                _direction = 105;
                _timer.Enabled = true;
            }
        }

        private bool isMouseInside = false;

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseInside = false;

            // While Selected reports true, no fade-out starts and the highlight stays.
            if (!this.Selected)
                FadeOut();

            base.OnMouseLeave(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseInside = true;

            // Without FadesIn, entering shows the highlight at once through base painting; only
            // leaving is animated.
            if (this.FadesIn)
                FadeIn();

            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Whether the buttom fades in or not; the buttom automatically fades out when the mouse leaves
        /// </summary>
        [DefaultValue(false)]
        public bool FadesIn { get; set; }

        #endregion

        #region ItemCount

        private int _itemCount = 0;
        /// <summary>
        /// Gets or sets if the button should be drawn as a counter
        /// </summary>
        [DefaultValue(0)]
        public int ItemCount
        {
            get
            {
                return _itemCount;
            }
            set
            {
                // Repaints only when the count actually changes.
                if (_itemCount != value)
                {
                    _itemCount = value;
                    Invalidate();
                }
            }
        }

        #endregion

        #region Rendering

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Owner == null)
                return;

            // Pressed buttons skip blending. The normal image is drawn opaque, then the
            // highlighted image is drawn on top at _opacity alpha.
            if (!this.Pressed && _opacity >= 0 && _opacity <= 255)
            {
                _forcedSelectedState = false;

                using (Bitmap normalImage = CreateBitmap())
                {
                    e.Graphics.DrawImageUnscaled(normalImage, new Point(0, 0));
                }
                _forcedSelectedState = true;

                using (Bitmap fadeImage = this.CreateBitmap())
                    e.Graphics.DrawImageAlpha(fadeImage, new Rectangle(0, 0, Width, Height), _opacity);

                // Clearing the override lets Selected report the real state after painting.
                _forcedSelectedState = null;
            }
            else if (ToolStripDropDownMenuEx.IsAnimationEnabled && FadesIn && Selected && !isMouseInside)
            {
                _forcedSelectedState = false;

                using (Bitmap normalImage = CreateBitmap())
                    e.Graphics.DrawImageUnscaled(normalImage, new Point(0, 0));

                _forcedSelectedState = null;
            }
            else
                base.OnPaint(e);

            if (ItemCount != 0)
            {
                // Counts of zero or below draw no counter.
                if (ItemCount > 0)
                {
                    Graphics g = e.Graphics;
                    System.Drawing.Rectangle r = new Rectangle(0, 0, Width, Height);
                    SkinManager.Renderer.DrawCounter(g, r, ItemCount);
                }
            }
        }

        protected override ToolStripDropDown CreateDefaultDropDown()
        {
            return new ToolStripDropDownMenuEx(this, true);
        }

        #endregion
    }
}
