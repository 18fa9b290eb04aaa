/*
 * Hosts a ToolStrip inside a bar and paints the bar's skin behind it. The default is a ribbon
 * gradient with optional texture and highlight; title mode draws a title gradient with an icon,
 * the title, and right-aligned detail text. Assigning ToolStrip restyles the strip and its items
 * from UIOptions.Skin and moves the strip into the bar. OnLoad, resizing and painting repeat those
 * steps, so items added later or a changed skin image size are picked up. Item clicks are
 * forwarded through ItemClicked, and ReplaceToolStrip wraps an existing form strip in a new bar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZalsaRen.Common.Win.Components;
using ZalsaRen.Common.Controls;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	public class TitleBar : UserControl
	{
		ToolStrip _toolStrip;
		private IContainer components = null;

		public static TitleBar ReplaceToolStrip(ToolStrip toolStrip, Form form)
		{
			return ReplaceToolStrip(toolStrip, form, true);
		}
		/// <summary>
		/// Builds a bar 62 pixels high, or DpiAdjustSize(62) when dpiAdjust is true, adopts
		/// toolStrip and docks the bar at the top of form.
		/// </summary>
		public static TitleBar ReplaceToolStrip(ToolStrip toolStrip, Form form, bool dpiAdjust)
		{
			TitleBar bar = new TitleBar();
			bar.ToolStrip = toolStrip;
			bar.Dock = DockStyle.Top;
			bar.AutoScaleDimensions = new SizeF(96, 96);
			bar.AutoScaleMode = AutoScaleMode.Dpi;
			if (dpiAdjust) bar.Height = ControlTools.DpiAdjustSize(62);
			else bar.Height = 62;
			form.Controls.Add(bar);
			// WinForms docks controls from the back of the z-order first, so sending the bar to
			// the back makes it the outermost top-docked control.
			bar.SendToBack();

			// Only the first item whose ImageIndex is 2 is moved to the right side of the strip.
			foreach (ToolStripItem item in toolStrip.Items) {
				if (item.ImageIndex == 2) {
					item.Alignment = ToolStripItemAlignment.Right;
					break;
				}
			}
			
			form.PerformLayout();
			return bar;

		}

		/// <summary>
		/// Items inserted after ToolStrip was assigned get padding and click forwarding only when
		/// SetupToolStrip runs again, as in OnLoad or when OnPaint sees a changed image size.
		/// </summary>
		public AcceptToolStripButton AddAcceptButton()
		{
			AcceptToolStripButton item = new AcceptToolStripButton();
			ToolStrip.Items.Insert(0, item);
			ToolStrip.Items.Insert(1, new ToolStripSeparator());
			return item;
		}

		public SmallToolStripButton AddCloseButton()
		{
			SmallToolStripButton item = new SmallToolStripButton();
			item.ImageIndex = 193;
			item.Tag = "btn_fermer";
			item.Alignment = ToolStripItemAlignment.Right;
			ToolStrip.Items.Insert(0, item);
			return item;
		}


		public TitleBar()
		{
			InitializeComponent();
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Does nothing without a strip. Each call restyles the strip from the current skin;
		/// removing the handler before adding it leaves exactly one item_Click subscription per
		/// item, however often this runs.
		/// </summary>
		private void SetupToolStrip()
		{
			if (_toolStrip == null) return;
			Padding = new Padding(3, 1, 3, 1);
			if (UIOptions.Skin.UseCenturyGothic) _toolStrip.Font = new Font("Century Gothic", 9, FontStyle.Regular);
			_toolStrip.Renderer = new ChildToolStripRenderer(UIOptions.Skin.RibbonBarTextColor);
			int size = UIOptions.Skin.RibbonBarImageSize;
			_toolStrip.BackColor = Color.Transparent;
			_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			_toolStrip.ImageScalingSize = new Size(size, size);
			_toolStrip.Dock = DockStyle.Fill;
			foreach (ToolStripItem item in _toolStrip.Items) {
				SetupItem(item);
				item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				item.TextImageRelation = TextImageRelation.ImageAboveText;
				item.Click -= new EventHandler(item_Click);
				item.Click += new EventHandler(item_Click);
			}
		}

		/// <summary>
		/// Pads each item 8 pixels per side, or 2 for image-only or empty-text items, with a top
		/// inset that centres the icon; menu items are left untouched.
		/// </summary>
		public void SetupItem(ToolStripItem item)
		{
			if (item is ToolStripMenuItem) return;
			int marginX = 8;
			if (string.IsNullOrEmpty(item.Text) || item.DisplayStyle == ToolStripItemDisplayStyle.Image) marginX = 2;
			// Centres the icon in a 28-pixel band; if DpiAdjustSize returned both values
			// unchanged, a 16-pixel image gives (28 - 16) / 2 = 6.
			int iconTop = (ControlTools.DpiAdjustSize(28) - ControlTools.DpiAdjustSize(UIOptions.Skin.RibbonBarImageSize)) / 2;
			// Keeping iconTop = 3 causes a bad padding in the PassageActes / EnCours statistics screen
			if (UIOptions.Skin.RibbonBarColorFullIcons) iconTop = (32 - UIOptions.Skin.RibbonBarImageSize) / 2 - 1;
			if (!string.IsNullOrEmpty(item.Text) && item.TextImageRelation == TextImageRelation.ImageAboveText && item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText) {
				Size textSize = TextRenderer.MeasureText(item.Text, this.Font);
				// Widens narrow labels toward 44 pixels: text measuring 30 pixels adds (44 - 30) /
				// 2 = 7, giving 15 on each side.
				if (textSize.Width < 44) marginX += (44 - textSize.Width) / 2;
			}
			// Overrides both earlier top insets with 8 whenever DpiAdjustSize maps 100 to 125.
			if (ControlTools.DpiAdjustSize(100) == 125) iconTop = 8;
			item.Padding = new Padding(marginX, iconTop, marginX, 0);
		}

		public void UpdateToolstripLocation()
		{
			if (_toolStrip == null) return;
			// Skipped while designer-hosted; at run time a strip living elsewhere is reparented
			// into the bar.
			if (!ControlTools.IsDesignerHosted(this)) if (_toolStrip.Parent != this) _toolStrip.Parent = this; 
		}

		[Browsable(true), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ToolStrip ToolStrip {
			get { return _toolStrip; }
			set {
				if (_toolStrip != value) {
					_toolStrip = value;
					SetupToolStrip();
					UpdateToolstripLocation();
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Restyling again at load picks up items added since the strip was assigned.
			if (!ControlTools.IsDesignerHosted(this)) SetupToolStrip();
			UpdateToolstripLocation();
		}

		public event EventHandler ItemClicked;
		void item_Click(object sender, EventArgs e)
		{
			// ItemClicked receives the clicked item as sender, after NavBar.FoxProFocusWorkaround
			// has run.
			NavBar.FoxProFocusWorkaround(this);
			if (ItemClicked != null) ItemClicked(sender, e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			UpdateToolstripLocation();
		}

		int _imageIndex = -1;
		[DefaultValue(-1)]
		public int ImageIndex {
			get {
				// While LowResources is set, OnPaint sees -1 and draws no title image; the stored
				// index is kept.
				if (ControlTools.LowResources) return -1;
				return _imageIndex;
			}
			set {
				if (_imageIndex != value) {
					_imageIndex = value;
					Invalidate();
				}
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		

		protected override void OnPaint(PaintEventArgs e)
		{
			int size = UIOptions.Skin.RibbonBarImageSize;
			// A skin whose image size no longer matches the strip's ImageScalingSize is applied on
			// the next repaint.
			if (_toolStrip != null && _toolStrip.ImageScalingSize.Width != size) SetupToolStrip();

			base.OnPaint(e);
			Graphics g = e.Graphics;

			bool hasTitle = _hastitle;
			// A strip with no items gets title-style texture, border, icon and text even when
			// Hastitle is false, but the background gradient below follows Hastitle alone.
			if (!_hastitle) if (_toolStrip != null && _toolStrip.Items.Count == 0) hasTitle = true;

			// RibbonBar background gradient
			Color textColor = UIOptions.Skin.TitleBarTextColor;
			if (!_hastitle) {
				using (LinearGradientBrush br = new LinearGradientBrush(ClientRectangle, UIOptions.Skin.RibbonBarTopColor, UIOptions.Skin.RibbonBarBottomColor, 90)) {
					br.Blend = ControlTools.GetBlend(35, 66);
					e.Graphics.FillRectangle(br, ClientRectangle);
				}
				textColor = UIOptions.Skin.RibbonBarTextColor;
			} else {
				using (LinearGradientBrush br = new LinearGradientBrush(ClientRectangle, UIOptions.Skin.TitleBarTopColor, UIOptions.Skin.TitleBarBottomColor, 90)) {
					br.Blend = ControlTools.GetBlend(50, 66);
					e.Graphics.FillRectangle(br, ClientRectangle);
				}
			}

			if (UIOptions.Skin.TitleBarHasTexture && hasTitle) {
				NavBar.ApplyTexturePattern(g, ClientRectangle);
			} else if (UIOptions.Skin.RibbonBarHasTexture && !hasTitle) {
				// only in main RibbonBar, apply a white ellispe semi-transparent on left portion
				NavBar.ApplyTexturePattern(g, ClientRectangle);

				Rectangle rect = ClientRectangle;
				using (GraphicsPath gp = new GraphicsPath()) {
					Rectangle rectEllipse = rect;
					// The ellipse is made one third taller than the bar, for example 62 to 82
					// pixels, with its bright centre a third of the way across on the bottom row;
					// clipping keeps the overflow below the bar from being drawn.
					rectEllipse.Height = rectEllipse.Height + (rectEllipse.Height / 3);
					gp.AddEllipse(rectEllipse);
					using (PathGradientBrush pthGrBrush = new PathGradientBrush(gp)) {
						pthGrBrush.CenterPoint = new PointF(rect.Left + (rect.Width / 3), rect.Bottom - 1);
						pthGrBrush.CenterColor = Color.FromArgb(48, 255, 255, 255);
						pthGrBrush.SurroundColors = new Color[] { Color.Transparent };
						g.SetClip(rect);
						g.FillPath(pthGrBrush, gp);
						g.ResetClip();
					}
				}
			}

			// Construct the border rectangle along the bottom edge of the toolbar.
			Rectangle borderRect = this.ClientRectangle;
			// Moving the rectangle to the last client row with height 1 turns the border into a
			// line along the bottom edge.
			borderRect.Y = borderRect.Bottom - 1;
			borderRect.Height = 1;

			// Draw the border.
			using (Pen borderPen = new Pen(hasTitle ? UIOptions.Skin.TitleBarBorderColor : UIOptions.Skin.RibbonBarBorderColor)) {
				g.DrawRectangle(borderPen, borderRect);
			}

			// The ribbon style stops here; only title style draws an icon and text.
			if (!hasTitle) return;

			bool hasImage = UIOptions.Skin.TitleBarImageOnRight;
			Image img = null;
			if (this.ImageIndex >= 0) img = ImageProvider.GetImage(ImageIndex, UIOptions.Skin.RibbonBarColorFullIcons);
			if (img != null) {
				if (hasImage) {
					// The icon is scaled into a 16 by 16 box, but its position uses the image's
					// own size: right-hand icons end 6 pixels from the right edge, left-hand ones
					// start 6 pixels in.
					if (UIOptions.Skin.RibbonBarColorFullIcons) e.Graphics.DrawImage(img, new Rectangle(this.ClientRectangle.Right - img.Width - 6, (this.ClientRectangle.Height - img.Height) / 2, 16, 16));
					else ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, new Rectangle(this.ClientRectangle.Right - img.Width - 6, (this.ClientRectangle.Height - img.Height) / 2 + 2, 16, 16), textColor);
				} else {
					if (UIOptions.Skin.RibbonBarColorFullIcons) e.Graphics.DrawImage(img, new Rectangle(this.ClientRectangle.Left + 6, (this.ClientRectangle.Height - img.Height) / 2 + 1, 16, 16));
					else ApplicationToolStripRenderer.DrawSmoothImage(e.Graphics, img, new Rectangle(this.ClientRectangle.Left + 6, (this.ClientRectangle.Height - img.Height) / 2 + 2, 16, 16), textColor);
				}
			}

			int posText = 0;
			// A left-hand icon pushes the title 20 pixels further right.
			if (img != null && !hasImage) posText = 20;
			
			if (!string.IsNullOrEmpty(Text)) {
				using (Font fnt = new Font(this.Font.FontFamily, UIOptions.Skin.TitleBarFontSize, UIOptions.Skin.TitleBarFontStyle)) {
					Rectangle rect = this.ClientRectangle;
					rect.X += 8;
					rect.Width -= 8;
					rect.X += posText;
					rect.Width -= posText;

					TextRenderer.DrawText(g, Text, fnt, rect, textColor, Color.Transparent, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
					// posText then adds the title's measured width so the details start after it.
					posText += TextRenderer.MeasureText(Text, fnt, new Size(1000, 50), TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine).Width;
				}
			}
			// Details are right-aligned in what remains after a 6-pixel right margin, the icon
			// width plus 8, and the title offset plus 8; for example, an 80-pixel title with no
			// icon leaves the details area starting at x = 88.
			if (!string.IsNullOrEmpty(_details)) {
				using (Font fnt = new Font(this.Font.FontFamily, UIOptions.Skin.GetBestFontSize(), FontStyle.Regular)) {
					Rectangle rect = this.ClientRectangle;
					rect.Width -= 6;
					if (img != null && UIOptions.Skin.TitleBarImageOnRight) rect.Width -= img.Width + 8;
					else if (img != null) {
						rect.X += img.Width + 8;
						rect.Width -= img.Width + 8;
					}

					rect.X += posText + 8;
					rect.Width -= posText + 8;

					TextRenderer.DrawText(g, _details, fnt, rect, textColor, Color.Transparent, TextFormatFlags.NoPrefix | TextFormatFlags.Right | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
				}
			}
		}

		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// At run time the title also becomes the owning form's caption.
				if (this.FindForm() != null && !ControlTools.IsDesignerHosted(this)) {
					this.FindForm().Text = value;
				}
				base.Text = value;
				this.Invalidate();
			}
		}
		string _details;
		[DefaultValue(""), Category("Appearance")]
		public string TextDetails {
			get { return _details; }
			set {
				// TextDetails and Hastitle repaint on every assignment, even of an unchanged
				// value.
				_details = value;
				this.Invalidate();
			}
		}

		bool _hastitle = false;
		[DefaultValue(false), Category("Appearance")]
		public bool Hastitle
		{
			get { return _hastitle; }
			set
			{
				_hastitle = value;
				this.Invalidate();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "TitleBar";
			this.Size = new System.Drawing.Size(552, 111);
			this.ResumeLayout(false);
		}

	}
}
