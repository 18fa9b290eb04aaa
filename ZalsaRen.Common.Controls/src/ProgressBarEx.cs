/*
 * Draws a custom progress bar: a rounded background, a fill whose width and colour follow Value
 * within MinValue..Maximum, shadows, a highlight, a sliding glow and a centred percentage. Every
 * setter stores its value and calls Invalidate, so ProgressBar_Paint redraws all layers in a fixed
 * order on each paint. A WinForms Timer advances mGlowPosition and invalidates, which moves the
 * glow across the filled part. The timer starts when Value is below Maximum and stops when Value
 * reaches Maximum or Animate is turned off. Skin colours come from SkinRenderer, which falls back
 * to the renderer found for the control and then to SkinManager.Renderer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// A simple extended progress bar based off the ProgressBarEx bar.
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class ProgressBarEx	: UserControl
                                , ISkinable
                                , IWin32Window
	{
        #region ISkinable Members

        private string _cssClass = String.Empty;

        [DefaultValue("")]
        public string CssClass
        {
            get { return _cssClass; }
            set
            {
                // Invalidate runs only on a real change, so assigning the same class does not
                // cause a repaint.
                if (_cssClass != value)
                {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }
       
        private SystemSkinRenderer _renderer;

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get
            {
                // With no explicit renderer, the getter tries the renderer found for this control
                // and then SkinManager.Renderer, so it returns a renderer unless both lookups give
                // null.
                if (_renderer == null)
                {
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);

                    if (renderer != null)
                        return renderer;

                    return SkinManager.Renderer;
                }
                else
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

        private bool ShouldSerializeSkinRenderer()
        {
            // Only an explicitly set renderer that differs from the one found for the control is
            // written out by the designer.
            return _renderer != null && _renderer != WinnotForm.FindControlRenderer(this);
        }

        private void ResetSkinRenderer()
        {
            // Setting null clears the explicit renderer, so the getter falls back to the looked-up
            // renderers again.
            SkinRenderer = null;
        }
        #endregion

		private System.ComponentModel.Container components = null;

		public ProgressBarEx()
		{
			InitializeComponent();

			// AllPaintingInWmPaint, DoubleBuffer and UserPaint together make all drawing happen in
			// ProgressBar_Paint on a buffer, and ResizeRedraw repaints the whole bar after each
			// resize.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UserPaint, true);

			BackColor = Color.Transparent;

			// In the designer the tick handler is never attached and the timer never starts, so
			// the glow stays still there.
			if (!InDesignMode())
			{
				mGlowAnimation.Tick += new EventHandler(mGlowAnimation_Tick);
				// At 15 ms per tick and 4 pixels per tick, the glow moves about 267 pixels per
				// second.
				mGlowAnimation.Interval = 15;

				// With the defaults (Value 0, Maximum 100) this is true, so the glow runs from
				// construction.
				if (Value < Maximum)
				{
					mGlowAnimation.Start();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The timer is stopped before it is disposed, so no further tick calls Invalidate
				// on a disposed control.
				mGlowAnimation.Stop();
				mGlowAnimation.Dispose();

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Name = "ProgressBar";
			this.Size = new System.Drawing.Size(264, 32);
			this.Paint += new System.Windows.Forms.PaintEventHandler(ProgressBar_Paint);
		}

		#region Class implementation
		/// <summary>
		/// Horizontal position of the glow's left edge. It starts well left of the control, so the
		/// glow slides in from off-screen.
		/// </summary>
		int mGlowPosition = -325;
		Timer mGlowAnimation = new Timer();
		int mValue = 0;
		int mMaxValue = 100;
		int mMinValue = 0;
		Color mStartColor = Color.FromArgb(0, 163, 211);
		Color mEndColor = Color.FromArgb(0, 211, 40);
		Color mHighlightColor = Color.White;
		Color mBackgroundColor = Color.FromArgb(201, 201, 201);
		bool mAnimate = true;
		Color mGlowColor = Color.FromArgb(150, 255, 255, 255);

		#region Delegates and Events
		public delegate void ValueChangedHandler(object sender, EventArgs e);
		public event ValueChangedHandler ValueChanged;
		public delegate void MinChangedHandler(object sender, EventArgs e);
		public event MinChangedHandler MinChanged;
		public delegate void MaxChangedHandler(object sender, EventArgs e);
		public event MaxChangedHandler MaxChanged;
		#endregion

		/// <summary>
		/// The value that is displayed on the progress bar.
		/// </summary>
		[Category("Value"), DefaultValue(0),
		Description("The value that is displayed on the progress bar.")]
		public int Value
		{
			get
			{
				return mValue;
			}

			set
			{
				// An out-of-range value is ignored without an exception or an event, and Value
				// keeps its old number.
				if (value > Maximum
					|| value < MinValue)
				{
					return;
				}

				mValue = value;

				// Any value below Maximum restarts the glow timer, even if Animate was turned off;
				// the next tick then stops it again.
				if (value < Maximum)
				{
					mGlowAnimation.Start();
				}

				if (value == Maximum)
				{
					mGlowAnimation.Stop();
				}

				if (ValueChanged != null)
				{
					ValueChanged(this, new EventArgs());
				}

				Invalidate();
			}
		}

		/// <summary>
		/// The maximum value for the Value property.
		/// </summary>
		[Category("Value"), DefaultValue(100),
		Description("The maximum value for the Value property.")]
		public int Maximum
		{
			get
			{
				return mMaxValue;
			}

			set
			{
				// The new maximum is stored first, so the Value = Maximum assignment below passes
				// the range check in the Value setter.
				mMaxValue = value;

				// Lowering Maximum below the current Value clamps Value down to it, which also
				// raises ValueChanged and stops the glow.
				if (Value > Maximum)
				{
					Value = Maximum;
				}

				if (Value < Maximum)
				{
					mGlowAnimation.Start();
				}

				if (MaxChanged != null)
				{
					MaxChanged(this, new EventArgs());
				}

				Invalidate();
			}
		}

		/// <summary>
		/// The minimum value for the Value property.
		/// </summary>
		[Category("Value"), DefaultValue(0),
		Description("The minimum value for the Value property.")]
		public int MinValue
		{
			get
			{
				return mMinValue;
			}

			set
			{
				mMinValue = value;

				// Raising MinValue above the current Value pulls Value up through its setter,
				// which raises ValueChanged.
				if (Value < MinValue)
				{
					Value = MinValue;
				}

				if (MinChanged != null)
				{
					MinChanged(this, new EventArgs());
				}

				Invalidate();
			}
		}

		/// <summary>
		/// The start color for the progress bar.
		/// 210, 000, 000 = Red
		/// 210, 202, 000 = Yellow
		/// 000, 163, 211 = Blue
		/// 000, 211, 040 = Green
		/// </summary>
		[Category("Bar"),
		DefaultValue(typeof(Color), "0, 163, 211"),
		Description("The start color for the progress bar." +
		"210, 000, 000 = Red" + "\n" +
		"210, 202, 000 = Yellow" + "\n" +
		"000, 163, 211 = Blue" + "\n" +
		"000, 211, 040 = Green" + "\n")]
		public Color StartColor
		{
			get
			{
				return mStartColor;
			}

			set
			{
				mStartColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The end color for the progress bar.
		/// 210, 000, 000 = Red
		/// 210, 202, 000 = Yellow
		/// 000, 163, 211 = Blue
		/// 000, 211, 040 = Green
		/// </summary>
		[Category("Bar"),
		DefaultValue(typeof(Color), "0, 211, 40"),
		Description("The end color for the progress bar." +
		"210, 000, 000 = Red" + "\n" +
		"210, 202, 000 = Yellow" + "\n" +
		"000, 163, 211 = Blue" + "\n" +
		"000, 211, 040 = Green" + "\n")]
		public Color EndColor
		{
			get
			{
				return mEndColor;
			}

			set
			{
				mEndColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The color of the highlights.
		/// </summary>
		[Category("Highlights and Glows"),
		DefaultValue(typeof(Color), "White"),
		Description("The color of the highlights.")]
		public Color HighlightColor
		{
			get
			{
				// With an Office2007BlueSkinRenderer the stored colour is ignored and the
				// renderer's window colour is returned instead.
				if (SkinRenderer is Office2007BlueSkinRenderer)
					return SkinRenderer.ControlWindowColor;
				else 
                    return mHighlightColor;
			}

			set
			{
				mHighlightColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The color of the background.
		/// </summary>
		[Category("Highlights and Glows"),
		DefaultValue(typeof(Color), "201,201,201"),
		Description("The color of the background.")]
		public Color BackgroundColor
		{
			get
            {
                // With an Office2007BlueSkinRenderer the renderer's control colour replaces the
                // stored background colour.
                if (SkinRenderer is Office2007BlueSkinRenderer)
                    return SkinRenderer.ControlColor;
                else
                    return mBackgroundColor;
            }

			set
			{
				mBackgroundColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Whether the glow is animated or not.
		/// </summary>
		[Category("Highlights and Glows"),
		DefaultValue(typeof(bool), "true"),
		Description("Whether the glow is animated or not.")]
		public bool Animate
		{
			get
			{
				return mAnimate;
			}

			set
			{
				mAnimate = value;

				// Starting or stopping the timer here takes effect at once; the tick handler also
				// checks Animate on every tick.
				if (value)
				{
					mGlowAnimation.Start();
				}

				else
				{
					mGlowAnimation.Stop();
				}

				Invalidate();
			}
		}

		/// <summary>
		/// The color of the glow.
		/// </summary>
		[Category("Highlights and Glows"),
		DefaultValue(typeof(Color), "150, 255, 255, 255"),
		Description("The color of the glow.")]
		public Color GlowColor
		{
			get
			{
				return mGlowColor;
			}

			set
			{
				mGlowColor = value;
				Invalidate();
			}
		}

		void DrawBackground(Graphics g)
		{
			Rectangle rect = ClientRectangle;
			// Width and height are reduced by one so the rounded outline fits inside the last
			// pixel row and column.
			rect.Width--;
			rect.Height--;
			using (GraphicsPath pth = RoundRect(rect, 2, 2, 2, 2))
			{
                g.FillPath(new SolidBrush(BackgroundColor), pth);
			}

			Rectangle ellipseRect = new Rectangle(1, 1, Width - 1, 6);
			// A 6-pixel strip along the top, rounded only at the top corners, gets a vertical fade
			// from the skin window colour to half its opacity.
			GraphicsPath ellipse = RoundRect(ellipseRect, 2, 2, 0, 0);
			g.SetClip(ellipse);
			LinearGradientBrush brush = new LinearGradientBrush(ellipseRect, SkinRenderer.ControlWindowColor, Color.FromArgb(128, SkinRenderer.ControlWindowColor), LinearGradientMode.Vertical);

			g.FillPath(brush, ellipse);
			g.ResetClip();
		}

		void DrawBackgroundShadows(Graphics g)
		{
			// Left Side
			Rectangle leftSide = new Rectangle(2, 2, 10, Height - 5);

			// The left shadow fades from a faint black to transparent over 10 pixels. The
			// rectangle moves one pixel left only after the brush is built, so the gradient is
			// offset by that pixel.
			using (LinearGradientBrush brush = new LinearGradientBrush(leftSide, Color.FromArgb(30, 0, 0, 0), Color.Transparent, LinearGradientMode.Horizontal))
			{
				leftSide.X--;
				g.FillRectangle(brush, leftSide);
			}

			// Right Side
			Rectangle rightSide = new Rectangle(Width - 12, 2, 10, Height - 5);

			using (LinearGradientBrush brush = new LinearGradientBrush(rightSide, Color.Transparent, Color.FromArgb(20, 0, 0, 0), LinearGradientMode.Horizontal))
			{
				g.FillRectangle(brush, rightSide);
			}
		}

		void DrawBar(Graphics g)
		{
			Rectangle barRect = new Rectangle(1, 1, Width - 3, Height - 3);
			// The fill width is (Value - MinValue) / (Maximum - MinValue) of the full Width. For example, Value
			// 50 of 0..100 on a 264-pixel control gives 132 pixels.
			barRect.Width = (int)(((((Value - MinValue) * 1f) / (Maximum - MinValue)) * Width));
			g.FillRectangle(new SolidBrush(GetIntermediateColor()), barRect);
		}

		void DrawBarShadows(Graphics g)
		{
			// The left bar shadow is darkest at 20 % of its 15-pixel width and fades to
			// transparent on both sides.
			Rectangle leftSide = new Rectangle(1, 2, 15, Height - 3);
			LinearGradientBrush leftBrush = new LinearGradientBrush(leftSide, Color.White, Color.White, LinearGradientMode.Horizontal);
			ColorBlend blend = new ColorBlend(3);
			blend.Colors = new Color[] { Color.Transparent, Color.FromArgb(40, 0, 0, 0), Color.Transparent };
			blend.Positions = new float[] { 0, .2f, 1 };
			leftBrush.InterpolationColors = blend;
			leftSide.X--;
			g.FillRectangle(leftBrush, leftSide);

			Rectangle rightSide = new Rectangle(Width - 3, 2, 15, Height - 3);
			// The right shadow sits so that it ends about one pixel past the right edge of the
			// fill and is darkest at 80 % of its width, which darkens the fill's leading edge.
			rightSide.X = (int)(((((Value - MinValue) * 1f) / (Maximum - MinValue)) * Width)) - 14;
			LinearGradientBrush rightBrush = new LinearGradientBrush(rightSide, Color.Black, Color.Black, LinearGradientMode.Horizontal);
			blend = new ColorBlend(3);
			blend.Colors = new Color[] { Color.Transparent, Color.FromArgb(40, 0, 0, 0), Color.Transparent };
			blend.Positions = new float[] { 0, .8f, 1 };
			rightBrush.InterpolationColors = blend;
			g.FillRectangle(rightBrush, rightSide);
		}

		void DrawHighlight(Graphics g)
		{
			Rectangle topRect = new Rectangle(1, 1, Width - 1, 6);
			GraphicsPath top = RoundRect(topRect, 2, 2, 0, 0);

			// Only the bottom strip is drawn. It is rounded at the bottom corners and fades from
			// transparent to the highlight colour at alpha 100.
			Rectangle botRect = new Rectangle(1, Height - 8, Width - 1, 6);
			GraphicsPath bot = RoundRect(botRect, 0, 0, 2, 2);

			g.SetClip(bot);

			LinearGradientBrush botBrush = new LinearGradientBrush(botRect, Color.Transparent, Color.FromArgb(100, HighlightColor), LinearGradientMode.Vertical);
			g.FillPath(botBrush, bot);

			g.ResetClip();
		}

		void DrawInnerStroke(Graphics g)
		{
			Rectangle baseRect = ClientRectangle;
			baseRect.X++;
			baseRect.Y++;
			baseRect.Width -= 3;
			baseRect.Height -= 3;
			GraphicsPath baseP = RoundRect(baseRect, 2, 2, 2, 2);
		}

		void DrawGlow(Graphics g)
		{
			// The glow is a 60-pixel band that is transparent at both ends and solid GlowColor
			// between 50 % and 60 % of its width.
			Rectangle rect = new Rectangle(mGlowPosition, 0, 60, Height);
			LinearGradientBrush brush = new LinearGradientBrush(rect, Color.White, Color.White, LinearGradientMode.Horizontal);
			ColorBlend blend = new ColorBlend(4);
			blend.Colors = new Color[] { Color.Transparent, GlowColor, GlowColor, Color.Transparent };
			blend.Positions = new float[] { 0, 0.5f, 0.6f, 1 };
			brush.InterpolationColors = blend;

			Rectangle barRect = new Rectangle(1, 2, Width - 3, Height - 3);
			barRect.Width = (int)(((((Value - MinValue) * 1f) / (Maximum - MinValue)) * Width));
			// Clipping to the filled width keeps the glow on the coloured part of the bar only.
			g.SetClip(barRect);
			g.FillRectangle(brush, rect);
			g.ResetClip();
		}

		void DrawOuterStroke(Graphics g)
		{
			Rectangle baseRect = ClientRectangle;
			baseRect.Width--;
			baseRect.Height--;
			GraphicsPath baseP = RoundRect(baseRect, 2, 2, 2, 2);
			// Color.Empty from the skin renderer means no border colour is set, and a mid grey of
			// 178,178,178 is used instead.
			if (SkinRenderer.ControlBorderColor != Color.Empty)
				g.DrawPath(new Pen(SkinRenderer.ControlBorderColor), baseP);
			else
				g.DrawPath(new Pen(Color.FromArgb(178, 178, 178)), baseP);
		}

		/// <summary>
		/// r1 to r4 are the corner radii clockwise from the top left. Each corner is a Bezier whose
		/// control point is the square corner. For example, (0,0,10,5) with all radii 2 starts at
		/// (0,2), curves to (2,0), then runs a line to (8,0).
		/// </summary>
		GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
		{
			float xr = r.X;
			float yr = r.Y;
			float wr = r.Width;
			float hr = r.Height;
			GraphicsPath pth = new GraphicsPath();
			pth.AddBezier(xr, yr + r1, xr, yr, xr + r1, yr, xr + r1, yr);
			pth.AddLine(xr + r1, yr, xr + wr - r2, yr);
			pth.AddBezier(xr + wr - r2, yr, xr + wr, yr, xr + wr, yr + r2, xr + wr, yr + r2);
			pth.AddLine(xr + wr, yr + r2, xr + wr, yr + hr - r3);
			pth.AddBezier(xr + wr, yr + hr - r3, xr + wr, yr + hr, xr + wr - r3, yr + hr, xr + wr - r3, yr + hr);
			pth.AddLine(xr + wr - r3, yr + hr, xr + r4, yr + hr);
			pth.AddBezier(xr + r4, yr + hr, xr, yr + hr, xr, yr + hr - r4, xr, yr + hr - r4);
			pth.AddLine(xr, yr + hr - r4, xr, yr + r1);
			return pth;
		}

		bool InDesignMode()
		{
			// UsageMode is the reliable check here, because Component.DesignMode is not yet set
			// while the constructor runs.
			return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
		}

		Color GetIntermediateColor()
		{
			Color first = StartColor;
			Color second = EndColor;
			// 0 at MinValue and 1 at Maximum.
			float normalizedValue = (((Value - MinValue) * 1f) / (Maximum - MinValue));

			int firstA = first.A;
			int firstR = first.R;
			int firstG = first.G;
			int firstB = first.B;

			int secondA = second.A;
			int secondR = second.R;
			int secondG = second.G;
			int secondB = second.B;

			int resultA = Math.Abs((int)(firstA + (((firstA - secondA) * normalizedValue))));
			// Red, green and blue move linearly from StartColor toward EndColor. With the default
			// colours at half range, green is 163 − (163 − 211) × 0.5 = 187 and blue is 211 − 171
			// × 0.5 = 125.5, truncated to 125.
			int resultR = Math.Abs((int)(firstR - (((firstR - secondR) * normalizedValue))));
			int resultG = Math.Abs((int)(firstG - (((firstG - secondG) * normalizedValue))));
			int resultB = Math.Abs((int)(firstB - (((firstB - secondB) * normalizedValue))));

			// The clamps keep each channel within the 0..255 range that Color.FromArgb accepts.
			if (resultA > 255)
			{
				resultA = 255;
			}

			if (resultR > 255)
			{
				resultR = 255;
			}

			if (resultG > 255)
			{
				resultG = 255;
			}

			if (resultB > 255)
			{
				resultB = 255;
			}

			return Color.FromArgb(resultA, resultR, resultG, resultB);
		}
		#endregion

		private void ProgressBar_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// The caller's smoothing and interpolation modes are saved and restored after the
			// layers, so the text and later painting use the original modes.
			SmoothingMode current = g.SmoothingMode;
			InterpolationMode curInt = g.InterpolationMode;

			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;

			// Layers are painted back to front: later calls draw over earlier ones, so the glow
			// sits above the fill and the border is drawn last.
			DrawBackground(g);
			DrawBackgroundShadows(g);
			DrawBar(g);
			DrawBarShadows(g);
			DrawHighlight(g);
			DrawInnerStroke(g);
			DrawGlow(g);
			DrawOuterStroke(g);

			g.SmoothingMode = current;
			g.InterpolationMode = curInt;

            if (Maximum > MinValue && Value > MinValue)
            {
                // Integer percentage of the range, truncated: 37 of 0..120 gives 3700 / 120 = 30,
                // shown as "30 %". Nothing is drawn while Value is at MinValue.
                int pc = ((Value - MinValue) * 100) / (Maximum - MinValue);
                string text = pc.ToString() + " %";
                TextRenderer.DrawText(g, text, Font, ClientRectangle, SkinRenderer.GetWindowTextColor(this), Color.Transparent, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
		}

		private void mGlowAnimation_Tick(object sender, EventArgs e)
		{
			if (Animate)
			{
				mGlowPosition += 4;

				// Once the band passes the right edge it jumps back to −300 and slides in again.
				if (mGlowPosition > Width)
					mGlowPosition = -300;

				Invalidate();
			}
			else
			{
				// Turning Animate off is applied on the next tick: the timer stops and the glow is
				// parked off-screen at −320.
				mGlowAnimation.Stop();
				mGlowPosition = -320;
			}
		}
	}
}
