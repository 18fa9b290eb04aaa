/*
 * A spinning busy indicator made of 12 spokes. A timer moves the lit spoke every 80 ms, and older
 * spokes fade behind it. Start and Stop run the timer and set the position, which is -1 when
 * stopped. Stopped spokes are all dim. The Custom style hands the drawing to the RenderThrobber
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// The busy indicator of the progress dialog: a ring of spokes whose bright spoke turns
    /// while Start is in force, driven by a timer so the form stays responsive.
    /// </summary>
    public class AnimatedThrobber : Control
    {
        private const int RingCount = 12;
        private readonly Timer _timer = new Timer();
        /// <summary>
        /// -1 marks the stopped state, which OnPaint draws with every spoke dim.
        /// </summary>
        private int _position = -1;

        public AnimatedThrobber()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            _timer.Interval = 80;
            _timer.Tick += (s, e) => Step();
            Style = ThrobberStyle.MacOSX;
        }

        [DefaultValue(ThrobberStyle.MacOSX)]
        public ThrobberStyle Style { get; set; }

        /// <summary>Raised before drawing when Style is Custom; the handler draws the frame.</summary>
        public event EventHandler<ThrobberRenderEventArgs> RenderThrobber;

        [Browsable(false)]
        public bool IsRunning
        {
            get { return _timer.Enabled; }
        }

        /// <summary>The lit spoke, -1 when stopped.</summary>
        [Browsable(false)]
        public int Position
        {
            get { return _position; }
        }

        public void Start()
        {
            // After Stop, the spin restarts at spoke 0. Calling Start while already running keeps
            // the current spoke.
            if (_position < 0)
                _position = 0;
            _timer.Start();
            Invalidate();
        }

        public void Stop()
        {
            _timer.Stop();
            _position = -1;
            Invalidate();
        }

        /// <summary>Moves the lit spoke one place round.</summary>
        public void Step()
        {
            // Wraps from 11 to 0. When stopped (-1), a step lights spoke 0.
            _position = (_position + 1) % RingCount;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ThrobberRenderEventArgs args = new ThrobberRenderEventArgs(e.Graphics, ClientRectangle, _position, Enabled);
            // With no handler, a Custom throbber draws nothing.
            if (Style == ThrobberStyle.Custom)
            {
                if (RenderThrobber != null)
                    RenderThrobber(this, args);
                return;
            }
            int size = Math.Min(Width, Height);
            // At 4 pixels or less, the spokes would not show, so nothing is drawn.
            if (size <= 4)
                return;
            float cx = Width / 2f, cy = Height / 2f;
            // Spokes run from half the radius out to one pixel inside the edge.
            float outer = size / 2f - 1, inner = outer / 2f;
            SmoothingMode old = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < RingCount; i++)
            {
                // Spoke 0 points straight up, and the index goes clockwise because screen y grows
                // downward.
                double angle = i * 2 * Math.PI / RingCount - Math.PI / 2;
                // Age counts the steps since a spoke was lit. With position 3, spoke 1 has age 2
                // and alpha 215, and spoke 4 has age 11, so its alpha of 35 is raised to 40.
                int age = _position < 0 ? RingCount : (_position - i + RingCount) % RingCount;
                // A disabled control draws every spoke at alpha 60, whatever the position.
                int alpha = Enabled ? Math.Max(40, 255 - age * 20) : 60;
                // The pen is a twelfth of the size wide, and at least 1.5 pixels.
                using (Pen pen = new Pen(Color.FromArgb(alpha, ForeColor), Math.Max(1.5f, size / 12f)))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen, cx + (float)(Math.Cos(angle) * inner), cy + (float)(Math.Sin(angle) * inner),
                        cx + (float)(Math.Cos(angle) * outer), cy + (float)(Math.Sin(angle) * outer));
                }
            }
            // The caller's smoothing mode is restored, because the Graphics comes from the paint
            // event.
            e.Graphics.SmoothingMode = old;
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed with the control, so no tick can fire after disposal.
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The throbber of ProgressDlg (the animated one, started and stopped by the dialog).</summary>
    public class ThreadedThrobber : AnimatedThrobber
    {
    }
}
