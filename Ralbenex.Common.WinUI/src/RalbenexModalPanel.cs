/*
 * A Windows Forms user control that fills its whole client area with one semi-transparent color
 * over whatever lies beneath it, giving a dimming layer. The constructor sets the paint styles,
 * runs the designer setup, then the panel setup, which starts a short timer. See-through drawing
 * comes from the transparent extended window style plus an empty background paint. The window does
 * not repaint when the pixels beneath it change, so the timer tick, moving, resizing and changing
 * the color or opacity all recreate the handle to force a fresh paint over the current contents.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace Ralbenex.Common.WinUI
{
    public class RalbenexModalPanel: System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fires once: its tick recreates the handle and then stops the timer.
        /// </summary>
        private System.Windows.Forms.Timer delay;
        private System.Drawing.Color fondCouleur = System.Drawing.Color.DimGray;
        /// <summary>
        /// Alpha used with fondCouleur when painting; the setter does not check it, and values
        /// outside 0 to 255 make Color.FromArgb throw during painting.
        /// </summary>
        private int fondOpacité = 180;
        private System.Windows.Forms.Control fondControl = null;
        private System.ComponentModel.IContainer components;
        private System.Drawing.Point modalPanelPosition;
        private System.Drawing.Size modalPanelTaille;

        /// <summary>
        /// Order matters: InitializePanel runs last, so its Name and Size replace those set by
        /// InitializeComponent.
        /// </summary>
        public RalbenexModalPanel()
        {
            InitializeStyles();
            InitializeComponent();
            InitializePanel();
        }

        private void TimerOnTick(Object source,
                                    EventArgs e)
        {


            // Force a Recreate of the Panel to Prevent Refresh Issues
            this.RecreateHandle();


            // Stop the Timer
            delay.Stop();
        }

        /// <summary>
        /// Builds an ARGB color from the opacity and base color, so with the defaults, alpha 180 of
        /// 255 DimGray covers roughly 70 percent of what shows through.
        /// </summary>
        private void PaintBack(System.Drawing.Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using (SolidBrush brushColor = new SolidBrush(Color.FromArgb(this.fondOpacité, this.fondCouleur)))
            {
                g.FillRectangle(brushColor, this.ClientRectangle);
            }
        }

        /// <summary>
        /// User painting with all painting in WM_PAINT lets OnPaint draw everything, and double
        /// buffering keeps the translucent fill from flickering.
        /// </summary>
        private void InitializeStyles()
        {
            // Setup the Form Styles
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }

        private void InitializePanel()
        {
            // Docked child controls are inset by 20 pixels on each side.
            this.DockPadding.All = 20;

            this.Name = "RalbenexModalPanel";
            // Size is set before the modal values because they are derived from it: 368 by 288
            // gives a 184 by 144 rectangle at (92, 72), centred in the control.
            this.Size = new System.Drawing.Size(368, 288);

            // Setup the Modal Position
            this.modalPanelPosition = new Point((this.Size.Width - this.Size.Width / 2) / 2, (this.Size.Height - this.Size.Height / 2) / 2);
            this.modalPanelTaille = new Size((this.Size.Width / 2), (this.Size.Height / 2));

            // Recreate the Handle to Prevent Painting Issues
            delay = new System.Windows.Forms.Timer();
            delay.Tick += new EventHandler(TimerOnTick);
            delay.Interval = 50;
            // Enabling starts the 50 ms countdown; the tick runs on the UI thread.
            delay.Enabled = true;

            this.BringToFront();
        }

        /// <summary>
        /// A move exposes different pixels beneath the control, so a new handle is needed to paint
        /// over them.
        /// </summary>
        protected override void OnMove(System.EventArgs e)
        {
            base.OnMove(e);

            // Recreate the Handle
            this.RecreateHandle();
        }

        /// <summary>
        /// Recreated for the same reason as on a move: the area beneath has changed.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            // Recreate the Handle
            this.RecreateHandle();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint the Back
            this.PaintBack(e.Graphics);
        }

        /// <summary>
        /// Left empty so that BackColor is never painted, which would cover the pixels meant to
        /// show through.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Do Nothing
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Add WS_EX_TRANSPARENT to the Style
                CreateParams cp = base.CreateParams;

                // The value 32 makes the window paint after the siblings beneath it, so their
                // pixels are already there when the translucent fill is drawn.
                cp.ExStyle |= 32;
                return cp;
            }
        }


        // --------------------------------------------------------------------------------
        /// <summary>
        /// The background control
        /// </summary>
        // --------------------------------------------------------------------------------
        public System.Windows.Forms.Control FondControl
        {
            set
            {
                this.fondControl = value;
                // Refresh invalidates the control and repaints it at once, without recreating the
                // handle.
                this.Refresh();
            }

            get
            {
                return this.fondControl;
            }
        }

        // --------------------------------------------------------------------------------
        /// <summary>
        /// The Fade Color to Apply for the Fade's Opacity
        /// </summary>
        // --------------------------------------------------------------------------------
        public System.Drawing.Color FondCouleur
        {
            get
            {
                return this.fondCouleur;
            }
            set
            {
                // Set the Color
                this.fondCouleur = value;

                // Recreate the Handle for Refresh
                this.RecreateHandle();
            }
        }

        // --------------------------------------------------------------------------------
        /// <summary>
        /// The opacity of the Fading Control
        /// </summary>
        // --------------------------------------------------------------------------------
        public int FondOpacité
        {
            get
            {
                return this.fondOpacité;
            }
            // Not range-checked; see the field for the valid range.
            set
            {
                // Set the Opacity
                this.fondOpacité = value;

                // Recreate the Handle for Refresh
                this.RecreateHandle();
            }
        }

        public System.Drawing.Point ModalPanelPosition
        {
            set
            {
                this.modalPanelPosition = value;
                this.Refresh();
            }

            get
            {
                return this.modalPanelPosition;
            }
        }

        // --------------------------------------------------------------------------------
        /// <summary>
        /// Taille du Modal Panel
        /// </summary>
        // --------------------------------------------------------------------------------
        public System.Drawing.Size ModalPanelTaille
        {
            set
            {
                this.modalPanelTaille = value;
                this.Refresh();
            }

            get
            {
                return this.modalPanelTaille;
            }
        }

        // --------------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        // --------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // --------------------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        // --------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RalbenexModalPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "RalbenexModalPanel";
            this.Size = new System.Drawing.Size(377, 251);
            this.ResumeLayout(false);

        }

    }
}
