/*
 * Shows a small progress window in one of two modes: an indeterminate mode with a throbber and
 * label2, or a determinate mode with label1, a ColorProgressBar and an estimated remaining time.
 * The constructor chooses the look: with desktop composition it extends the frame into the client
 * area and hides the caption. Otherwise it paints itself and cuts its region to the shape of the
 * themed caption element. Init switches to indeterminate mode, sets the text and shows the window,
 * either modally or not. Each property setter calls ControlTools.DispatchPaintMessages so changes
 * appear while the caller keeps the UI thread busy.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Summary description for ProgressDlg.
	/// </summary>
	public class ProgressDlg : WinnotForm
	{
		////////////////////////////////////////////
		// CreateParams
		private const int CS_DROPSHADOW = 0x00020000;

			ColorProgressBar progressBar1;
		private GlassLabel label1;
		private ThreadedThrobber throbber;
		private GlassLabel label2;
		private GlassLabel lblTime;

		public ProgressDlg(IWin32Window hwndParent, bool modal = false) : this(modal)  // Constructeur de la classe ProgressDlg
		{
			_hwndParent = hwndParent;
		}

		/// <summary>
		/// Owner used by Init when showing the window. When it is null, the window is shown without
		/// an owner.
		/// </summary>
		IWin32Window _hwndParent = null;
  
        /// <summary>
        /// Chosen at construction; Init uses it to pick ShowDialog over Show.
        /// </summary>
        private bool modalComportement = false;

		public ProgressDlg(bool modal = false)  // Constructeur de la classe ProgressDlg
		{
			InitializeComponent();
            modalComportement = modal;
			// With composition on, labels and the throbber are moved up because the caption is
			// hidden. Black is the colour that DWM renders as glass in the extended frame.
			if (!DesignMode && ControlTools.IsCompositionEnabled)
			{
				base.Text = " ";
				label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				label1.Top = 0;
				label1.Height -= 2;
				progressBar1.Top -= 2;
				label2.Left += 4;
				label2.Top = 10;
				throbber.Top = 6;
				FormBorderStyle = FormBorderStyle.Fixed3D;
				if (DwmExtendFrameIntoClientArea(true))
				{
					DwmHideCaption();
					BackColor = Color.Black;
					throbber.BackColor = Color.Black;
				}
			}
			else
			{
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				SetStyle(ControlStyles.UserPaint, true);
				// A null region (themes off) leaves the default rectangular window shape.
				Region control = RegionFromStyle();
				if (control != null)
					Region = control;
				if (ControlTools.IsThemeActive)
				{
					// Tweak colors for "Theme" style        
					label1.ForeColor = Color.White;
					label2.ForeColor = Color.White;
				}
			}
		}
		/// <summary>
		/// TickCount at the last change of MaximumValue. While it is still 0, PositionValue shows
		/// no time estimate.
		/// </summary>
		private int _startTime =0;  // Champs de la classe ProgressDlg de type System.Int32

		public void SetOwner(IWin32Window hwndParent)  // Method of class ZalsaRen.Common.Controls.ProgressDlg
		{
			_hwndParent = hwndParent;
		}
		public void SetInfinite() {
			SetInfinite(true);
		}

		public ProgressDlg Init(string text)  // Method of class ZalsaRen.Common.Controls.ProgressDlg
		{
			SetInfinite();
			Text = text;

			if (modalComportement)
			{
				// ShowDialog blocks until the window closes, so the window is refreshed and its
				// paint messages are dispatched before that call.
				Refresh();
				BringToFront();
				DispatchPaintMessages();
				if (_hwndParent!=null)
					ShowDialog(_hwndParent);
				else
					ShowDialog();
			}
			else
			{
				if (_hwndParent!=null)
					Show(_hwndParent);
				else
					Show();
				// Show returns at once, so the refresh and paint dispatch afterwards draw the
				// window before the caller goes on with its work.
				Refresh();
				BringToFront();
				DispatchPaintMessages();
			}
			return this;
		}
		public void SetInfinite(bool bInfinite)
		{
			// The two modes show disjoint control sets: bar, label1 and time label for progress,
			// or the throbber and label2 for indeterminate work.
			label1.Visible = !bInfinite;
			progressBar1.Visible = !bInfinite;
			lblTime.Visible = !bInfinite;
			throbber.Visible = bInfinite;
			label2.Visible = bInfinite;
			if (bInfinite)
				throbber.Start();
			else
				throbber.Stop();
			ControlTools.DispatchPaintMessages();
		}

		public override string Text
		{
			get => base.Text;
			set
			{
				// Only the two labels receive the value. The window caption keeps the text set by
				// the constructor or the designer.
				label1.Text = value;
				label2.Text = value;
				// Reading Handle creates the window handle if it does not exist yet, so the paint
				// dispatch that follows has a window to draw.
				IntPtr ptr = Handle;
				ControlTools.DispatchPaintMessages();
			}
		}

		public int MaximumValue
		{
			get => progressBar1.Maximum;

			set
			{
				if (progressBar1.Maximum != value)
				{
					// A new maximum restarts the timing baseline for the remaining-time estimate.
					_startTime = Environment.TickCount;
					progressBar1.Maximum = value;
					ControlTools.DispatchPaintMessages();
				}
			}
		}

		public int MinimumValue
		{
			get => progressBar1.Minimum;

			set => progressBar1.Minimum = value;
		}

		public void DispatchPaintMessages()  // Method of class ZalsaRen.Common.Controls.ProgressDlg
		{
			ControlTools.DispatchPaintMessages();
		}
		
		public int PositionValue
		{
			get => progressBar1.Value;
			set
			{
				progressBar1.Value = value;
				// Requiring value > 0 avoids a division by zero, and lblTime is only visible in
				// determinate mode.
				if (value > 0 && progressBar1.Maximum > 0 && lblTime.Visible && _startTime != 0) {
					int elapsedtime = Environment.TickCount - _startTime;
					// Total time is extrapolated from the elapsed fraction, with a long product to
					// avoid int overflow. For example, 20000 ms elapsed at 25 of 100 gives 80000
					// ms total, so 60 s remain, shown as 1 mn 0 s.
					long temp = (long)elapsedtime * progressBar1.Maximum / value;
					int secondsestimated = (int)((temp - elapsedtime) / 1000);
					int minutes = secondsestimated / 60;
					int seconds = secondsestimated % 60;
					lblTime.Text = "Temps restant estimé : " + minutes + " mn " + seconds + " s";
				} 
				
				ControlTools.DispatchPaintMessages();
			}
		}
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// The drop shadow is added only for themed windows without composition, where DWM
				// does not draw its own frame shadow.
				if (ControlTools.IsThemeActive && !ControlTools.IsCompositionEnabled)
					// add shadow under form
					cp.ClassStyle |= CS_DROPSHADOW;
				return cp;
			}
		}
		private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
		{
			GraphicsPath result = new GraphicsPath();
			// The pixel at (0,0) is taken as the background colour; every other colour counts as
			// part of the shape.
			Color colorMask = bitmap.GetPixel(0,0);
			int startX=0;

			// Trace each line of the image
			for (int y=0; y<bitmap.Height; ++y) {
				startX = 0;
				for (int x=0; x<bitmap.Width; ++x) {
					if (bitmap.GetPixel(x,y)!=colorMask)
					{
						startX = x;
						int endX = x;

						// endX stops at the first background pixel or at the right edge, so each
						// run becomes a rectangle one pixel high.
						for (endX=startX; endX<bitmap.Width; ++endX)
						{
							if (bitmap.GetPixel(endX, y) == colorMask)
							{
								break;
							}
						}
						// Add a rectangle path to the result
						result.AddRectangle(new Rectangle(startX,y,endX - startX, 1));

						// The outer loop's ++x then steps past the background pixel that ended the
						// run.
						x=endX;
					}
				}
			}
			return result;
		}
		private Region RegionFromStyle()
		{
			// Process region for theme rendering
			if (ControlTools.IsThemeActive)
			{
				// Create a memory bitmap and draw the current theme border 
				Bitmap memoryBitmap = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
				Graphics g = Graphics.FromImage(memoryBitmap);
				Rectangle rect = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height);
				g.FillRectangle(Brushes.Transparent, rect); 
				ControlTools.DrawVisualStyleElement(g, rect, VisualStyleElement.Window.MinCaption.Active);
				GraphicsPath result = CalculateControlGraphicsPath(memoryBitmap);
				Region region = new Region(result);
				g.Dispose();
				memoryBitmap.Dispose();
				result.Dispose();
				return region;
			}
			else
				return null;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// With composition on, nothing is painted here and DWM draws the frame. Otherwise the
			// themed caption or a raised 3D border fills the client area.
			if (!ControlTools.IsCompositionEnabled)
			{
				if (ControlTools.IsThemeActive)
					// draw the "Active" title bar
					ControlTools.DrawVisualStyleElement(e.Graphics, ClientRectangle, VisualStyleElement.Window.MinCaption.Active);
				else
					// draw the standard 3d form border
					ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Raised);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// components holds designer-created components; null means none were created.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new ZalsaRen.Common.Controls.GlassLabel();
            this.label2 = new ZalsaRen.Common.Controls.GlassLabel();
            this.throbber = new ZalsaRen.Common.Controls.ThreadedThrobber();
            this.progressBar1 = new ZalsaRen.Common.Controls.ColorProgressBar();
            this.lblTime = new ZalsaRen.Common.Controls.GlassLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(13, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Traitement en cours...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(54, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(241, 22);
            this.label2.TabIndex = 3;
            this.label2.Text = "Traitement en cours...";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // throbber
            // 
            this.throbber.BackColor = System.Drawing.Color.Transparent;
            this.throbber.Location = new System.Drawing.Point(13, 22);
            this.throbber.Name = "throbber";
            this.throbber.Size = new System.Drawing.Size(33, 29);
            this.throbber.TabIndex = 2;
            this.throbber.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.BarColor = System.Drawing.Color.Aquamarine;
            this.progressBar1.BorderColor = System.Drawing.Color.Black;
            this.progressBar1.FillStyle = ZalsaRen.Common.Controls.ColorProgressBar.FillStyles.Solid;
            this.progressBar1.Location = new System.Drawing.Point(12, 31);
            this.progressBar1.Maximum = 100;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(282, 20);
            this.progressBar1.Step = 10;
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Value = 0;
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Location = new System.Drawing.Point(14, 53);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(281, 20);
            this.lblTime.TabIndex = 1;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgressDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(306, 78);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.throbber);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProgressDlg";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Traitement en cours...";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
