/*
 * Draws a panel whose background is a vertical gradient from one color to another, with a
 * translucent black shadow along the bottom edge, or along both the bottom and right edges. The
 * constructor attaches the Paint handler and turns on user painting with double buffering. Each
 * appearance property setter stores its value and calls Invalidate, so the next paint uses it. The
 * paint handler shrinks the client area by the shadow size, fills the remainder with the gradient
 * brush from GetColor, then draws the shadow for the chosen position.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.WinUI.Enumerations;


namespace Ralbenex.Common.WinUI {
    public class RalbenexShadowedPanel : System.Windows.Forms.Panel {
        #region Members

        private Color firstBackColor = Color.FromArgb(255, 240, 240, 240);
        private Color lastBackColor = Color.FromArgb(255, 200, 200, 200);
        private ShadowPosition shadowPosition;
        /// <summary>
        /// Pixels reserved for the shadow, taken from the bottom edge always and from the right
        /// edge only for BottomRight.
        /// </summary>
        private int shadowSize = 5;
        private System.ComponentModel.IContainer components;

        #endregion Members

        #region Methods

        public RalbenexShadowedPanel() {
            // Add the new event handler to the Paint event chain

            this.Paint += new PaintEventHandler(Panel_Paint);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // This style has been added to optimize the usercontrol
            // rendering. This is an opaque control so painting its background
            // is wasted effort. Also, this control is double buffered which
            // maximizes drawing performance and reduces flicker and always
            // draws on a WM_PAINT event.

            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
        }

        #endregion Methods

        #region Properties

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Initial control backcolor value used for gradient drawing")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Color FirstBackColor {
            get {
                return firstBackColor;
            }
            set {
                firstBackColor = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Ending control backcolor value used for gradient drawing")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Color LastBackColor {
            get {
                return lastBackColor;
            }
            set {
                lastBackColor = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("The control shadow size")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int ShadowSize {
            get {
                return shadowSize;
            }
            set {
                shadowSize = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("The control shadow position")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public ShadowPosition ShadowPosition {
            get {
                return shadowPosition;
            }
            set {
                shadowPosition = value;
                this.Invalidate();
            }
        }

        private void Panel_Paint(object sender, PaintEventArgs e) {
            Rectangle rectBackground = this.ClientRectangle;
            // For a 200x100 client area with shadowSize 5, the background keeps rows 0 to 94 and
            // the shadow band covers rows 95 to 99.
            rectBackground.Height -= shadowSize;

            LinearGradientBrush brushRightShadow = null;

            if (shadowPosition == ShadowPosition.BottomRight) {
                rectBackground.Width -= shadowSize;

                Point startPointRightShadow = new Point(rectBackground.Width, 0);
                // Math.Max keeps the end point at least one pixel past the start, so the two
                // gradient points never coincide even when shadowSize is 0. In the 200-wide
                // example, the shadow fades from alpha 80 at x=195 to alpha 0 at x=200.
                Point endPointRightShadow = new Point(System.Math.Max(this.Width, rectBackground.Width + 1), 0);
                brushRightShadow = new LinearGradientBrush(startPointRightShadow,
                    endPointRightShadow,
                    Color.FromArgb(80, 0, 0, 0),
                    Color.FromArgb(0, 0, 0, 0));
            }

            Point startPointBottomShadow = new Point(0, rectBackground.Height);
            // Same guard as the right shadow, applied vertically; in the example the shadow fades
            // from y=95 to y=100.
            Point endPointBottomShadow = new Point(0, System.Math.Max(this.Height, rectBackground.Height + 1));
            LinearGradientBrush brushBottomShadow = new LinearGradientBrush(startPointBottomShadow,
                    endPointBottomShadow,
                    Color.FromArgb(80, 0, 0, 0),
                    Color.FromArgb(0, 0, 0, 0));

            // The background brush is disposed right after the fill; the shadow brushes are
            // released at the end of the handler.
            using (LinearGradientBrush brushBackground = GetColor()) {
                e.Graphics.FillRectangle(brushBackground,
                    rectBackground);
            }

            // Any other position gets only the background fill. The bottom band reserved above is
            // left unpainted by this handler.
            switch (shadowPosition) {
                case ShadowPosition.Bottom:
                    e.Graphics.FillRectangle(brushBottomShadow,
                        0,
                        rectBackground.Height,
                        rectBackground.Width,
                        this.Height - rectBackground.Height);

                    e.Graphics.DrawLine(Pens.Gray,
                        0,
                        rectBackground.Height,
                        rectBackground.Width,
                        rectBackground.Height);
                    break;
                case ShadowPosition.BottomRight:
                    // In the example the points are (5,95), (5,100), (200,100) and (195,95).
                    // Starting at x=shadowSize offsets the shadow to the right, and the slanted
                    // last edge meets the right shadow at the corner.
                    e.Graphics.FillPolygon(brushBottomShadow,
                        new Point[] {
							new Point(shadowSize,rectBackground.Height),
							new Point(shadowSize,this.Height),
							new Point(this.Width,this.Height),
							new Point(rectBackground.Width,rectBackground.Height)
						});


                    // In the example the points are (195,5), (200,5), (200,100) and (195,95). This
                    // polygon shares the diagonal edge from (195,95) to (200,100) with the bottom
                    // polygon.
                    e.Graphics.FillPolygon(brushRightShadow,
                        new Point[] {
							new Point(rectBackground.Width,shadowSize),
							new Point(this.Width,shadowSize),
							new Point(this.Width,this.Height),
							new Point(rectBackground.Width,rectBackground.Height)
						});

                    e.Graphics.DrawRectangle(Pens.Gray,
                        rectBackground);

                    break;
            }

            brushBottomShadow.Dispose();
            // brushRightShadow is only created for BottomRight, so it is null for every other
            // position.
            if (brushRightShadow != null) {
                brushRightShadow.Dispose();
            }
        }

        private LinearGradientBrush GetColor() {
            Point startPoint = new Point(0, 0);
            // The gradient runs from the top edge to the background's bottom edge, so
            // lastBackColor is reached where the shadow band begins.
            Point endPoint = new Point(0, this.Height - shadowSize);
            return new LinearGradientBrush(startPoint,
                endPoint,
                firstBackColor,
                lastBackColor);
        }

        /// <summary>
        /// Releases the container created in InitializeComponent before the base panel disposes
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
