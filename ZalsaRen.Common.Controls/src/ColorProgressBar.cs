/*
 * A horizontal progress bar control. It keeps Value inside Minimum..Maximum and repaints after
 * every property or step change. The range setters clamp each other and Value, and PerformStep,
 * PerformStepBack, Increment and Decrement move Value with capping. OnPaint then turns Value into
 * a fill length and a percentage label. With the Aero theme it draws the visual-style progress bar
 * parts; otherwise it paints a two-half gradient, optional dashed separators, the label and a
 * border from drawBorder.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls
{
    [ToolboxBitmap(typeof(ProgressBar))]
    [Description("Color Progress Bar")]
    public class ColorProgressBar : Control
    {
        /// <summary>
        /// Dashed adds light vertical separator lines over the filled part in the non-Aero painting
        /// path; Solid adds none.
        /// </summary>
        public enum FillStyles { Solid, Dashed }

        /// <summary>
        /// Value starts at Minimum in the default range 0..100; the Minimum and Maximum setters
        /// keep Minimum &lt;= Value &lt;= Maximum when either bound moves.
        /// </summary>
        int _Value = 0;
        int _Minimum = 0;
        int _Maximum = 100;
        /// <summary>
        /// Amount used by PerformStep and PerformStepBack; the setter stores any integer without
        /// checking it.
        /// </summary>
        int _Step = 10;
        FillStyles _FillStyle = FillStyles.Solid;
        Color _BarColor = Color.FromArgb(255, 128, 128);
        Color _BorderColor = Color.FromArgb(255, Color.Black);

        public ColorProgressBar()
            : base()
        {
            // Default size, which OnPaint scales the fill to, since the fill length is computed
            // from Width.
            this.Size = new Size(150, 15);
            // ResizeRedraw repaints on every resize because the fill length and dash spacing
            // depend on Width and Height; AllPaintingInWmPaint with DoubleBuffer paints the whole
            // bar in one buffered pass.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        [Category("ColorProgressBar")]
        [Description("ColorProgressBar color")]
        public Color BarColor
        {
            get
            {
                return _BarColor;
            }
            set
            {
                _BarColor = value;
                this.Invalidate();
            }
        }

        [Category("ColorProgressBar")]
        [Description("ColorProgressBar fill style")]
        public FillStyles FillStyle
        {
            get
            {
                return _FillStyle;
            }
            set
            {
                _FillStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// RefreshProperties.All makes the property grid re-read every property after an edit,
        /// which matters because the Minimum and Maximum setters also change other fields.
        /// </summary>
        [Category("ColorProgressBar")]
        [Description("The current value for the ColorProgressBar, in the range specified by the Minimum and Maximum properties.")]
        [RefreshProperties(RefreshProperties.All)]
        public int Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // Value is range-checked only through this setter; PerformStep, Increment and
                // Decrement assign the field directly and keep it inside Minimum..Maximum themselves.
                if (value < _Minimum)
                {
                    // Minimum 0 and value -5 throws here, and Value keeps its previous value
                    // because the field is only written after both checks.
                    throw new ArgumentException("'" + value + "' is not a valid value for 'Value'.\n'Value' must be between 'Minimum' and 'Maximum'.");
                }

                if (value > _Maximum)
                {
                    throw new ArgumentException("'" + value + "' is not a valid value for 'Value'.\n'Value' must be between 'Minimum' and 'Maximum'.");
                }

                _Value = value;
                Invalidate();
            }
        }

        [Category("ColorProgressBar")]
        [Description("The lower bound of the range this ColorProgressbar is working with.")]
        [RefreshProperties(RefreshProperties.All)]
        public int Minimum
        {
            get
            {
                return _Minimum;
            }
            set
            {
                // Any value is accepted; the other fields follow it up. For range 0..100 with
                // Value 20, setting Minimum to 150 makes Maximum 150 and Value 150.
                _Minimum = value;

                if (_Minimum > _Maximum)
                    _Maximum = _Minimum;

                if (_Minimum > _Value)
                    _Value = _Minimum;

                Invalidate();
            }
        }

        [Category("ColorProgressBar")]
        [Description("The uppper bound of the range this ColorProgressbar is working with.")]
        [RefreshProperties(RefreshProperties.All)]
        public int Maximum
        {
            get
            {
                return _Maximum;
            }
            set
            {
                // Any value is accepted; the other fields follow it down. For range 10..100 with
                // Value 50, setting Maximum to 5 makes Value 5 and then Minimum 5.
                _Maximum = value;

                if (_Maximum < _Value)
                    _Value = _Maximum;

                if (_Maximum < _Minimum)
                    _Minimum = _Maximum;

                Invalidate();
            }
        }

        [Category("ColorProgressBar")]
        [Description("The amount to jump the current value of the control by when the Step() method is called.")]
        public int Step
        {
            get
            {
                return _Step;
            }
            set
            {
                _Step = value;
                Invalidate();
            }
        }

        [Category("ColorProgressBar")]
        [Description("The border color of ColorProgressBar")]
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Adds Step only when Value is below Maximum, capped at Maximum: Value 95, Step 10,
        /// Maximum 100 gives 100.
        /// </summary>
        public void PerformStep()
        {
            // When Value already sits at or above Maximum, it is set to Maximum rather than
            // stepped.
            if (_Value < _Maximum)
                _Value = Math.Min(_Value + _Step, _Maximum);
            else
                _Value = _Maximum;

            Invalidate();
        }

        /// <summary>
        /// Mirror of PerformStep: subtracts Step while above Minimum, capped at Minimum so Value
        /// never drops below it.
        /// </summary>
        public void PerformStepBack()
        {
            // Value 5, Step 10 and Minimum 0 gives 0 rather than -5.
            if (_Value > _Minimum)
                _Value = Math.Max(_Value - _Step, _Minimum);
            else
                _Value = _Minimum;

            Invalidate();
        }

        /// <summary>
        /// Same capped rule as PerformStep, using the given amount instead of Step.
        /// </summary>
        public void Increment(int value)
        {
            if (_Value < _Maximum)
                _Value = Math.Min(_Value + value, _Maximum);
            else
                _Value = _Maximum;

            Invalidate();
        }

        /// <summary>
        /// Same capped rule as PerformStepBack, using the given amount instead of Step.
        /// </summary>
        public void Decrement(int value)
        {
            if (_Value > _Minimum)
                _Value = Math.Max(_Value - value, _Minimum);
            else
                _Value = _Minimum;

            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ControlTools.IsAeroThemeActive)
            {
                // Draws the empty bar track over the whole client area first, so the chunk drawn
                // next lies on top of it.
                ControlTools.DrawVisualStyleElement(e.Graphics, ClientRectangle, System.Windows.Forms.VisualStyles.VisualStyleElement.ProgressBar.Bar.Normal);
                // Skips the chunk when the range is empty or Value is at Minimum, which also keeps
                // the division below from dividing by zero.
                if (_Maximum == _Minimum || _Value == _Minimum)
                    return;
                // Length is Value minus Minimum over the range width:
                // Width 150, Value 50, range 0..100 gives 75 pixels.
                int paintLength = Width * (_Value - _Minimum) / (_Maximum - _Minimum);
                Rectangle r1 = new Rectangle(0, 0, paintLength, ClientRectangle.Height);
                // Shrinks the chunk by 2 pixels on each side so the track frame stays visible: a
                // 75 by 15 chunk becomes 71 by 11 at (2,2).
                r1.Inflate(-2, -2);
                ControlTools.DrawVisualStyleElement(e.Graphics, r1, System.Windows.Forms.VisualStyles.VisualStyleElement.ProgressBar.Chunk.Normal);
                if (_Maximum > _Minimum)
                {
                    // Percentage is Value minus Minimum over the range width in integer arithmetic:
                    // 33 of 0..100 gives "33 %"; the Maximum > Minimum check keeps this from dividing by zero.
                    string text = ((_Value - _Minimum) * 100 / (_Maximum - _Minimum)).ToString() + " %";
                    using (Font f = new Font(this.Font, FontStyle.Bold))
                    {
                        using (StringFormat sf = new StringFormat())
                        {
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;
                            // The label uses the highlight text colour unless visual styles are
                            // active, where it uses the window text colour to stay readable on the
                            // themed bar.
                            Brush brush = SystemBrushes.HighlightText;
                            if (ControlTools.IsThemeActive) brush = SystemBrushes.WindowText;
                            e.Graphics.DrawString(text, f, brush, ClientRectangle, sf);
                        }
                    }
                }
            }
            else
            {
                // Each channel of the system highlight colour is doubled and capped at 255 to
                // lighten it: a channel of 100 becomes 200, and 200 becomes 255.
                Color basecolor = SystemColors.Highlight;
                basecolor = Color.FromArgb(Math.Min(basecolor.R * 2, 255), Math.Min(basecolor.G * 2, 255), Math.Min(basecolor.B * 2, 255));
                Color darkcolor = ControlPaint.Dark(basecolor);
                Color lightcolor = ControlPaint.Light(basecolor);
                if (ControlTools.IsAeroThemeActive)
                {
                    basecolor = Color.FromArgb(240, 255, 240);
                    darkcolor = ControlPaint.Dark(basecolor);
                    lightcolor = ControlPaint.Light(basecolor);
                }
                else if (ControlTools.IsThemeActive)
                {
                    // With visual styles but no Aero, the base, light and dark colours come from
                    // the tool strip professional colour table, so the bar matches themed tool
                    // strip buttons.
                    ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer();
                    basecolor = renderer.ColorTable.ButtonSelectedGradientBegin;
                    lightcolor = renderer.ColorTable.ButtonPressedGradientMiddle;
                    darkcolor = renderer.ColorTable.ButtonPressedGradientBegin;
                }
                // The whole client area is cleared to the window background before any fill, so a
                // shrinking Value leaves no stale fill.
                using (SolidBrush back = new SolidBrush(lightcolor))
                    e.Graphics.FillRectangle(SystemBrushes.Window, ClientRectangle);

                // With an empty range or Value at Minimum there is nothing to fill, so only the
                // border is drawn.
                if (_Maximum == _Minimum || _Value == _Minimum)
                    drawBorder(e.Graphics);
                else
                {
                    int paintLength = Width * (_Value - _Minimum) / (_Maximum - _Minimum);
                    // Integer division can round small fractions down to zero: Width 150, range
                    // 0..1000 and Value 5 give 750 / 1000 = 0, so only the border is drawn.
                    if (paintLength == 0) drawBorder(e.Graphics);
                    else
                    {
                        // The top half shades from dark to base going down and the bottom half
                        // from base back to dark. With an odd Height such as 15, both halves are 7
                        // rows and row 14 is covered by the border.
                        Rectangle topRect = new Rectangle(0, 0, paintLength, Height / 2);
                        Rectangle bottomRect = new Rectangle(0, Height / 2, paintLength, Height / 2);
                        using (LinearGradientBrush topBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height / 2), darkcolor, basecolor))
                        {
                            e.Graphics.FillRectangle(topBrush, topRect);
                        }
                        using (LinearGradientBrush bottomBrush = new LinearGradientBrush(new Point(0, Height / 2 - 1), new Point(0, Height), basecolor, darkcolor))
                        {
                            e.Graphics.FillRectangle(bottomBrush, bottomRect);
                        }

                        // Dash spacing is two thirds of the height, truncated: Height 15 gives 10,
                        // so a 75-pixel fill gets 7 lines at x = 10, 20, ... 70.
                        int interval = (int)(Height * .67);
                        int intervalCount = paintLength / interval;

                        Color lightLight = ControlPaint.LightLight(basecolor);

                        switch (_FillStyle)
                        {
                            case FillStyles.Dashed:
                                // Lines fall at each whole multiple of the interval inside the
                                // filled length, drawn in the lightest tint of the base colour.
                                for (int i = 1; i <= intervalCount; i++)
                                    using (Pen p = new Pen(lightLight, 1.0F))
                                        e.Graphics.DrawLine(p, interval * i, 0, interval * i, Height);
                                break;
                            default:
                                break;
                        }
                        if (_Maximum > _Minimum)
                        {
                            string text = ((_Value - _Minimum) * 100 / (_Maximum - _Minimum)).ToString() + " %";
                            using (Font f = new Font(this.Font, FontStyle.Bold))
                            {
                                using (StringFormat sf = new StringFormat())
                                {
                                    sf.Alignment = StringAlignment.Center;
                                    sf.LineAlignment = StringAlignment.Center;
                                    Brush brush = SystemBrushes.HighlightText;
                                    if (ControlTools.IsThemeActive) brush = SystemBrushes.WindowText;
                                    e.Graphics.DrawString(text, f, brush, ClientRectangle, sf);
                                }
                            }
                        }
                        // The border is drawn last so it sits over the fill edges and the text.
                        drawBorder(e.Graphics);
                    }
                }
            }
        }
        /// <summary>
        /// Draws one pixel inside the width and height because DrawRectangle covers width + 1
        /// pixels. With visual styles it draws an outer line in the tool strip border colour (near
        /// black under Aero) and an inner line in the window colour; otherwise it draws a sunken 3D
        /// edge.
        /// </summary>
        protected void drawBorder(Graphics g)
        {
            Rectangle r = new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            if (ControlTools.IsThemeActive)
            {
                ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer();
                Color border = renderer.ColorTable.ToolStripBorder;
                if (ControlTools.IsAeroThemeActive) border = Color.FromArgb(255, 1, 1, 1);
                using (Pen border1 = new Pen(border))
                {
                    g.DrawRectangle(border1, r);
                }
                r.Inflate(-1, -1);
                g.DrawRectangle(SystemPens.Window, r);
            }
            else
                ControlPaint.DrawBorder3D(g, r, Border3DStyle.SunkenOuter);
        }
    }
}
