/*
 * Skin renderer that keeps the standard system look. Most paint hooks are empty or return false,
 * which leaves Handled unset and tells callers to draw the control themselves, and most Supports
 * queries answer false. Custom drawing covers only left- or right-aligned tab pages and tab items,
 * the colors of welcome items, and an item-count badge. Color fields stay Color.Empty until set,
 * and their properties then fall back to system colors; helper methods use these properties to
 * choose default back and fore colors for controls. Button painting is forwarded to an optional
 * ButtonRenderer, and every hook is virtual so that a derived skin overrides only what it changes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace ZalsaRen.Common.Controls
{
	[DisplayName("Couleurs système")]
	[DesignerCategory("Code")]
	public class SystemSkinRenderer : System.ComponentModel.Component, IButtonRenderer
	{
		#region Member

		/// <summary>
		/// Color.Empty means "not set". The matching getters then return a system color (Window,
		/// ControlText, WindowText, Control or Highlight), so assigning Color.Empty restores the
		/// default.
		/// </summary>
		Color _controlWindowColor = Color.Empty;
		Color _controlTextColor = Color.Empty;
		Color _controlWindowTextColor = Color.Empty;
		Color _controlColor = Color.Empty;
		/// <summary>
		/// The border color has no fallback: its getter returns Empty as is, and
		/// PaintTabPageBackground then derives a border by shading ControlColor toward black.
		/// </summary>
		Color _controlBorderColor = Color.Empty;
		Color _highlightColor = Color.Empty;

		Font _font = null;
		#endregion

		#region Overrides
		public virtual bool PaintNavigationHeaderImage(Graphics g, Rectangle r, int imageIndex)
		{
			return false;
		}
		public virtual void DrawListViewGroup(ISkinable listView, DrawListViewGroupEventArgs e, int iconIndex)
		{
		}
		#endregion

		#region helper
		/// <summary>
		/// Resets the back and/or fore color of a control to the skin default. Colors are compared
		/// by ToArgb, so a named color and a plain color with the same value count as equal and the
		/// property is not reassigned.
		/// </summary>
		internal void ManageBackColor(Control control, bool back, bool fore)
		{
			if (back)
			{
				Color d = this.GetDefaultControlBackColor(control);
				if (control.BackColor.ToArgb() != d.ToArgb())
				{
					control.BackColor = d;
				}
			}
			if (fore)
			{
				Color d = this.GetDefaultControlForeColor(control);
				if (control.ForeColor.ToArgb() != d.ToArgb())
				{
					control.ForeColor = d;
				}
			}
		}


		/// <summary>
		/// Calls the non-public ShouldSerializeBackColor of Control through reflection, which
		/// reports whether BackColor was set on the control itself. This depends on Control
		/// declaring a non-public instance method with exactly that name; otherwise GetMethod
		/// returns null and the Invoke line throws.
		/// </summary>
		static internal bool IsBackColorDirty(Control c)
		{
			MethodInfo methodShouldSerializeBackColor = typeof(Control).GetMethod("ShouldSerializeBackColor", BindingFlags.NonPublic | BindingFlags.Instance);
			return (bool) methodShouldSerializeBackColor.Invoke(c, null);
		}

		/// <summary>
		/// Same reflection lookup for the foreground, through ShouldSerializeForeColor.
		/// </summary>
		static internal bool IsForeColorDirty(Control c)
		{
			MethodInfo methodShouldSerializeBackColor = typeof(Control).GetMethod("ShouldSerializeForeColor", BindingFlags.NonPublic | BindingFlags.Instance);
			return (bool) methodShouldSerializeBackColor.Invoke(c, null);
		}

		/// <summary>
		/// A control counts as editable when it is enabled and, for a TextBox, not ReadOnly.
		/// Non-editable controls and every Form get the control color, and editable ones get the
		/// window color. Example: a disabled TextBox on a skin with no colors set gets
		/// SystemColors.Control.
		/// </summary>
		internal Color GetDefaultControlBackColor(Control c)
		{
			bool readWrite = c.Enabled;
			if (c is TextBox)
				readWrite &= !(c as TextBox).ReadOnly;
			if (!readWrite || c is Form)
			{
				if (this.ControlColor.ToArgb() != SystemColors.Control.ToArgb())
					return this.ControlColor;
				return SystemColors.Control;
			}
			else
			{
				if (this.ControlWindowColor.ToArgb() != SystemColors.Window.ToArgb())
					return this.ControlWindowColor;
				return SystemColors.Window;
			}
		}

		/// <summary>
		/// Uses the same editable test as GetDefaultControlBackColor. The control is passed on as
		/// ISkinable, which is null for controls that do not implement it; the base
		/// GetWindowTextColor ignores that argument.
		/// </summary>
		internal Color GetDefaultWindowForeColor(Control c)
		{
			bool readWrite = c.Enabled;
			if (c is TextBox)
				readWrite &= !(c as TextBox).ReadOnly;

			if (!readWrite)
			{
				if (this.GetWindowTextColor(c as ISkinable).ToArgb() != SystemColors.Control.ToArgb())
					return this.GetWindowTextColor(c as ISkinable);
				return SystemColors.GrayText;
			}
			else
			{
				if (this.GetWindowTextColor(c as ISkinable).ToArgb() != SystemColors.WindowText.ToArgb())
					return this.GetWindowTextColor(c as ISkinable);
				return SystemColors.WindowText;
			}
		}

		/// <summary>
		/// Text boxes, combo boxes, rich text boxes, up-down controls, list views and HtmlListBox
		/// follow the window text rules; any other control takes GetControlTextColor, which
		/// defaults to ControlText.
		/// </summary>
		internal Color GetDefaultControlForeColor(Control c)
		{
			if (c is TextBox || c is ComboBox || c is RichTextBox || c is UpDownBase || c is ListView || c is HtmlListBox)
				return this.GetDefaultWindowForeColor(c);

			if (this.GetControlTextColor(c as ISkinable).ToArgb() != SystemColors.ControlText.ToArgb())
				return this.GetControlTextColor(c as ISkinable);

			return SystemColors.ControlText;
		}
		#endregion

		#region Properties
		public virtual Color ControlWindowColor
		{
			get
			{
				if (this._controlWindowColor != Color.Empty)
					return this._controlWindowColor;
				return SystemColors.Window;
			}
			set
			{
				this._controlWindowColor = value;
			}
		}

		/// <summary>
		/// The control argument is not read here, but overrides can use it to return colors per
		/// control.
		/// </summary>
		public virtual Color GetControlTextColor(ISkinable control)
		{
			if (_controlTextColor != Color.Empty)
				return _controlTextColor;

			return SystemColors.ControlText;
		}

		public virtual Color GetWindowTextColor(ISkinable control)
		{
			if (_controlWindowTextColor != Color.Empty)
				return _controlWindowTextColor;

			return SystemColors.WindowText;
		}

		/// <summary>
		/// Background of forms and non-editable controls, and the base color of the vertical tab
		/// page gradients.
		/// </summary>
		public virtual Color ControlColor
		{
			get
			{
				if (_controlColor != Color.Empty)
					return _controlColor;
				return SystemColors.Control;
			}
			set
			{
				this._controlColor = value;
			}
		}

		public virtual Color ControlBorderColor
		{
			get
			{
				return this._controlBorderColor;
			}
			set
			{
				this._controlBorderColor = value;
			}
		}

		public virtual Color HighlightColor
		{
			get
			{
				if (_highlightColor != Color.Empty)
					return _highlightColor;
				return SystemColors.Highlight;
			}
			set
			{
				this._highlightColor = value;
			}
		}

		public virtual Font Font
		{
			get { return this._font; }
			set { this._font = value; }
		}
		#endregion

		#region IButtonRenderer Members

		public virtual bool SupportsFormBackgroundPainting()
		{
			return false;
		}

		public virtual bool SupportsTabControlBackgroundPainting()
		{
			return false;
		}

		/// <summary>
		/// Empty hooks like this one leave e.Handled false, so the caller does its own default
		/// painting.
		/// </summary>
		public virtual void PaintFormBackground(ISkinable sender, PaintRectArgs e)
		{
		}

		public virtual void PaintWizardHeaderBackground(ISkinable sender, PaintTabArgs e)
		{
		}

		/// <summary>
		/// Paints only the pages of left- or right-aligned tab controls and marks them handled; top
		/// and bottom alignments are left to the caller. With borders, the page splits into a main
		/// area and a bottom strip, each drawn as a gradient, and then a 4 px shaded band and a 1
		/// px line are drawn at the right edge.
		/// </summary>
		public virtual void PaintTabPageBackground(ISkinable sender, PaintTabArgs e)
		{
			if (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right)
			{
				if (e.PaintBorders)
				{
					// Example: bounds 200 px high give a main gradient 152 px high and a 48 px
					// strip that starts where the first gradient ends.
					const int gap = 48;
					CRect rTabGradient = (CRect)e.Bounds;

					CRect r1, r2;
					r1 = r2 = rTabGradient;
					r1.bottom -= gap;
					// When the page is shorter than 48 px, bottom ends up above top, so it is
					// recomputed from r1.Height() instead.
					if (r1.bottom < r1.top)
						r1.bottom = r1.top + r1.Height() * 4 / 5;
					r2.top = r1.bottom;

					// The two gradients meet at ControlColor on the split line, so the boundary
					// between them shows no visible step.
					Color c1 = ControlTools.ShadePixels(this.ControlColor, this.ControlWindowColor, 50);
					Color c2 = ControlTools.ShadePixels(this.ControlColor, c1, 50);
					ControlTools.DrawGradient(e.Graphics, r1, c1, this.ControlColor, true);
					ControlTools.DrawGradient(e.Graphics, r2, this.ControlColor, c2, true);

					// Draw content window border
					rTabGradient.left = rTabGradient.right - 4;
					// The band covers the rightmost 4 px of the page. When ControlBorderColor is
					// not set, the border color is derived from ControlColor shaded toward black.
					Color tabPageBorder = this.ControlBorderColor;
					if (tabPageBorder == Color.Empty)
						tabPageBorder = ControlTools.ShadePixels(this.ControlColor, Color.Black, 50);
					Color c = ControlTools.ShadePixels(tabPageBorder, this.ControlColor, 50);
					// The brush is built on the band grown by 1 px on each side, while the fill
					// uses the band shrunk back to size, so the filled area lies inside the span
					// of the gradient. Angle 0 runs the gradient left to right, from transparent
					// to the border shade.
					rTabGradient.InflateRect(1, 1);
					using (LinearGradientBrush brush = new LinearGradientBrush(rTabGradient, Color.Transparent, c, 0f))
					{
						rTabGradient.InflateRect(-1, -1);
						e.Graphics.FillRectangle(brush, rTabGradient);
					}

					if (e.PaintBorders)
					{
						// Width drops by one because Right lies one pixel past the last column, so
						// the line lands on the last column of the page.
						Rectangle rect = e.Bounds;
						rect.Width--;
						rect.Height--;
						using (Pen pen = new Pen(tabPageBorder))
						{
							e.Graphics.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);
						}
					}
				}
				else
				{
					// Without borders, the whole page is a single gradient from the window color
					// to a blend of window and control color made at 66.
					Color c = ControlTools.ShadePixels(this.ControlWindowColor, this.ControlColor, 66);
					ControlTools.DrawGradient(e.Graphics, e.Bounds, this.ControlWindowColor, c, true);
				}
				e.Handled = true;
			}
		}

		public virtual void InitializeForm(Form form)
		{
		}

		/// <summary>
		/// Only left- or right-aligned tabs are handled. State is compared with ==, not as flags,
		/// so a combination such as Selected with Focus matches no branch and the item stays
		/// unhandled for the caller. None and Default are marked handled without drawing anything.
		/// </summary>
		public virtual void PaintTabItemBackground(ISkinable sender, PaintTabItemArgs e)
		{
			if (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right)
			{
				if (e.State == DrawItemState.None || e.State == DrawItemState.Default)
				{
					e.Handled = true;
				}
				else if (e.State == DrawItemState.HotLight)
				{
					Rectangle r = e.Bounds;
					r.Width -= 2;

					// A hot item is drawn only if no earlier handler has already set Handled. It
					// gets a light highlight fill and a highlight frame shrunk by 1 px, so that
					// DrawRectangle stays inside the bounds.
					if (!e.Handled)
					{
						using (SolidBrush brush = new SolidBrush(ControlTools.ShadePixels(HighlightColor, this.ControlWindowColor, 20)))
						{
							e.Graphics.FillRectangle(brush, e.Bounds);
						}
						Rectangle r1 = e.Bounds;
						r1.Width--;
						r1.Height--;
						using (Pen p = new Pen(HighlightColor))
						{
							e.Graphics.DrawRectangle(p, r1);
						}
						e.Handled = true;
					}
				}
				else if (e.State == DrawItemState.Selected)
				{
					Rectangle r = e.Bounds;
					// A selected item gets a fixed blue vertical gradient, a white glow, a dark
					// frame and an arrow on the right; these colors do not follow the color
					// properties of the skin.
					ControlTools.DrawGradient(e.Graphics, r, Color.FromArgb(27, 98, 198), Color.FromArgb(68, 135, 233), true);

					using (GraphicsPath p = new GraphicsPath())
					{
						Rectangle r2 = r;
						// The glow ellipse is a third taller than the item, so its lower part
						// falls outside it; for example, 30 px bounds give a 40 px ellipse. The
						// center of the glow sits a third of the way across, on the bottom row.
						r2.Height += r2.Height / 3;

						p.AddEllipse(r2);
						using (PathGradientBrush pGrBrush = new PathGradientBrush(p))
						{
							pGrBrush.CenterPoint = new PointF(r.Left + r.Width / 3, r.Bottom - 1);
							pGrBrush.CenterColor = Color.FromArgb(96, Color.White);
							pGrBrush.SurroundColors = new Color[] { Color.Transparent };

							e.Graphics.FillPath(pGrBrush, p);
						}
					}

					ControlTools.Draw3dRect(e.Graphics, r, Color.FromArgb(7, 63, 151), Color.FromArgb(7, 63, 151));

					using (GraphicsPath gp = new GraphicsPath())
					{
						// Builds a left-pointing triangle 8 px wide and 14 px tall at the right
						// edge, centered vertically. Example: bounds 0,0,100,30 give left 92, top
						// 8, bottom 22 and centerY 15, so the tip lies at (93,15).
						CRect r1 = (CRect)r;
						r1.left = r1.right - 8;
						r1.top = r1.top + r1.Height() / 2 - 7;
						r1.bottom = r1.top + 14;
						int centerY = r1.top + r1.Height() / 2;
						gp.AddLine(r1.right, r1.top, r1.left + 1, centerY);
						gp.AddLine(r1.left + 1, centerY, r1.right, r1.bottom);
						gp.CloseAllFigures();

						using (SolidBrush brush = new SolidBrush(ControlTools.ShadePixels(this.ControlWindowColor, this.ControlColor, 75)))
							e.Graphics.FillPath(brush, gp);
					}

					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Only the text of a selected vertical tab is drawn here, in white so that it reads on the
		/// blue background painted by PaintTabItemBackground; any other tab stays unhandled.
		/// </summary>
		public virtual void PaintTabItemText(ISkinable sender, PaintTabTextArgs e)
		{
			if (e.State == DrawItemState.Selected && (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right))
			{
				e.ForeColor = Color.White;
				e.DrawDefault();
				e.Handled = true;
			}
		}

		/// <summary>
		/// These defaults leave tab positions, widths, spacing and height as the caller computed
		/// them.
		/// </summary>
		public virtual int CalcTabItemDecal(int basePosition)
		{
			return basePosition;
		}

		public virtual int CalcTabItemSize(int baseWidth)
		{
			return baseWidth;
		}

		public virtual int TabSpacing
		{
			get { return 0; }
		}

		public virtual int TabHeight
		{
			get { return 0; }
		}

		public virtual void AdjustTabItemTextRect(ref Rectangle rcItem)
		{
		}
		#endregion

		#region Buttons

		/// <summary>
		/// True exactly when a ButtonRenderer is assigned, which matches the forwarding done by the
		/// button methods below.
		/// </summary>
		public virtual bool SupportsCustomButtonBackground()
		{
			return this.ButtonRenderer != null;
		}

		public IButtonRenderer ButtonRenderer { get; set; }

		/// <summary>
		/// Combo box buttons reuse the button background; comboBoxState is ignored here.
		/// </summary>
		public virtual void PaintComboBoxButtonBackground(ISkinable sender, PaintStateArgs e, ControlState comboBoxState)
		{
			this.PaintButtonBackground(sender, e);
		}

		public virtual void PaintComboBoxButtonArrow(ISkinable sender, PaintStateArgs e, ControlState comboBoxState)
		{
		}

		/// <summary>
		/// Forwards to ButtonRenderer when one is set; otherwise the args stay unhandled. A
		/// renderer assigned as its own ButtonRenderer would call itself without end.
		/// </summary>
		public virtual void PaintButtonBackground(ISkinable sender, PaintStateArgs e)
		{
			if (this.ButtonRenderer != null)
				this.ButtonRenderer.PaintButtonBackground(sender, e);
		}

		public virtual void PaintButtonText(ISkinable sender, PaintStateTextArgs e)
		{
			if (this.ButtonRenderer != null)
				this.ButtonRenderer.PaintButtonText(sender, e);
		}

		public virtual void PaintHyperLinkText(ISkinable sender, PaintStateTextArgs e)
		{
			if (this.ButtonRenderer != null)
				this.ButtonRenderer.PaintHyperLinkText(sender, e);
		}

		public virtual void PaintCheckBox(ISkinable sender, PaintCheckBoxArgs e)
		{
		}

		public virtual void PaintRadioButton(ISkinable sender, PaintRadioButtonArgs e)
		{
		}
		#endregion

		#region ToolStrip
		/// <summary>
		/// DWM tool strips and the Explorer list view theme are allowed, but tool strip button
		/// backgrounds are not customized.
		/// </summary>
		public virtual bool SupportsDwmToolStrips()
		{
			return true;
		}

		public virtual bool SupportsToolStripButtonBackground()
		{
			return false;
		}

		public virtual void PaintToolStripBackground(ISkinable sender, PaintRectArgs e)
		{
		}

		public virtual void AdjustToolStripItemPadding(ISkinable sender, ref Padding padding)
		{
		}

		public virtual void PaintToolStripBorder(ISkinable sender, PaintRectArgs e)
		{
		}

		public virtual void PaintMenuStripBorder(ISkinable sender, PaintRectArgs e)
		{
		}

		public virtual void PaintDropDownMenuBorder(ISkinable sender, PaintRectArgs e)
		{
		}

		/// <summary>
		/// The bool paint hooks return false to mean "not painted", so the caller draws the element
		/// itself.
		/// </summary>
		public virtual bool PaintToolStripDropDownBackground(Graphics g, Rectangle r)
		{
			return false;
		}

		public virtual bool PaintToolStripDropDownImageMargin(Graphics g, Rectangle r)
		{
			return false;
		}

		public virtual bool PaintMenuStripBackground(Graphics g, Rectangle r)
		{
			return false;
		}

		public virtual bool PaintToolStripButtonBackground(Graphics g, Rectangle r, DrawItemState state)
		{
			return false;
		}

		/// <summary>
		/// Peint l'arrière plan d'un item de menu
		/// </summary>
		public virtual bool PaintMenuItemBackground(Graphics g, Rectangle r, DrawItemState state)
		{
			// Menu item backgrounds and menu strip button backgrounds both route through
			// PaintToolStripButtonBackground, so overriding that single method changes all three.
			return this.PaintToolStripButtonBackground(g, r, state);
		}

		/// <summary>
		/// Peint l'arrière plan d'un item de barre de menu
		/// </summary>
		public virtual bool PaintMenuStripButtonBackground(Graphics g, Rectangle r, DrawItemState state)
		{
			return this.PaintToolStripButtonBackground(g, r, state);
		}

		/// <summary>
		/// Peint le texte d'un item de barre de menu
		/// </summary>
		public virtual bool PaintMenuStripButtonText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
		{
			return this.PaintToolStripButtonText(g, text, font, r, alignement, state);
		}

		/// <summary>
		/// Peint le texte d'un item de menu
		/// </summary>
		public virtual bool PaintMenuItemText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
		{
			// Unlike menu strip text, menu item text does not route through
			// PaintToolStripButtonText, so overriding that method leaves menu items unchanged.
			return false;
		}

		public virtual bool PaintToolStripButtonText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
		{
			return false;
		}

		public virtual bool PaintToolStripSeparator(Graphics g, int l, int t, int r, int b)
		{
			return false;
		}
		#endregion

		#region ListView
		public virtual bool SupportsListViewExplorerTheme()
		{
			return true;
		}

		public virtual bool SupportsCustomListViewHeaders()
		{
			return false;
		}

		public virtual bool PaintListViewHeaderItem(Graphics g, Rectangle rect, System.Windows.Forms.VisualStyles.VisualStyleElement element)
		{
			return false;
		}

		public virtual bool SupportsCustomListItemBackground()
		{
			return false;
		}

		public virtual bool PaintListItemBackground(Graphics g, Rectangle rcItem, bool selected, bool tracked, bool focusedItem, bool hasFocus, bool drawFocusStart, bool drawFocusEnd)
		{
			return false;
		}

		/// <summary>
		/// Under Aero, the group text color is Highlight and ControlText blended at 50; under any
		/// other active theme it is Highlight; with no theme it is ControlText.
		/// </summary>
		public virtual Color GroupTextColor
		{
			get
			{
				Color color = SystemColors.ControlText;
				if (ControlTools.IsAeroThemeActive)
					color = ControlTools.ShadePixels(SystemColors.Highlight, SystemColors.ControlText, 50);
				else if (ControlTools.IsThemeActive)
					color = SystemColors.Highlight;
				return color;
			}
		}
		#endregion ListView

		public virtual void PaintTitleLabel(ISkinable sender, PaintTextArgs e)
		{
		}

		public virtual void PaintLabel(ISkinable sender, PaintStateTextArgs e)
		{
		}

		public virtual void PaintLine(ISkinable sender, PaintLineArgs e)
		{
		}

		public virtual void PaintPanelBackground(ISkinable sender, PaintRectArgs e)
		{
		}

		#region Control borders

		/// <summary>
		/// Uses a border width of 2 px by default.
		/// </summary>
		public bool WmNcPaintControlBorders(IWin32Window control)
		{
			return this.WmNcPaintControlBorders(control, 2);
		}

		/// <summary>
		/// When the skin draws custom borders, paints the non-client border through a window device
		/// context. The interior, shrunk by the inflation on each side, is excluded from the clip
		/// so that only the border ring is painted, and the clip is reset afterwards. Otherwise
		/// returns false without drawing, and the default border stays.
		/// </summary>
		public bool WmNcPaintControlBorders(IWin32Window control, int inflation)
		{
			if (this.SupportsCustomBorders())
			{
				using (NativeGraphics g = new NativeGraphics(control, NativeGraphicsStyle.WindowDC))
				{
					Rectangle r = g.WindowRect;
					r.Inflate(-inflation, -inflation);
					g.Graphics.ExcludeClip(r);
					this.PaintControlBorder((control as ISkinable), g.Graphics, g.WindowRect, ControlState.Normal, inflation);
					g.Graphics.ResetClip();
				}
				return true;
			}
			else
				return false;
		}

		public virtual bool SupportsCustomBorders()
		{
			return false;
		}

		/// <summary>
		/// The base version draws nothing and only reports SupportsCustomBorders, which is false
		/// here.
		/// </summary>
		public virtual bool PaintControlBorder(ISkinable sender, Graphics g, Rectangle rect, ControlState state, int borderWidth)
		{
			return SupportsCustomBorders();
		}
		#endregion Control borders

		#region NavigationHeader
		public virtual bool SupportsShadowsOnly()
		{
			return false;
		}

		public virtual bool SupportsFocusedControlGlow()
		{
			return false;
		}

		public virtual bool SupportsActiveButtonGlow()
		{
			return false;
		}

		public virtual void PaintNavigationHeaderText(ISkinable sender, PaintTextArgs e)
		{
		}

		public virtual bool PaintNavigationHeaderBackground(Graphics g, Rectangle bounds, bool drawBorder)
		{
			return false;
		}

		/// <summary>
		/// Empty means the skin sets no color for the navigation header text.
		/// </summary>
		public virtual Color NavigationHeaderForeColor
		{
			get
			{
				return Color.Empty;
			}
		}

		#endregion

		/// <summary>
		/// Sets the colors of a welcome item from the current Windows theme, unless the
		/// CustomizeColors of the item returns true. There are three cases: a themed Vista with
		/// composition uses the active caption color with a text color darkened toward black; other
		/// themes use the menu strip and menu border colors of the professional color table; with
		/// no theme, the gradient active caption color is used. Under Aero, the text color is also
		/// pulled toward Highlight.
		/// </summary>
		public virtual void SetupWelcomeItem(Welcome.WelcomeItemBase item)
		{
			if (item.CustomizeColors())
				return;

			ToolStripProfessionalRenderer r = new ToolStripProfessionalRenderer();
			ProfessionalColorTable tabl = r.ColorTable;

			Color gradTop = SystemColors.GradientActiveCaption;
			Color gradBottom = tabl.SeparatorDark;
			Color textcolor = SystemColors.ActiveCaption;
			Color border = ControlBorderColor;
			Color backcolor = SystemColors.Window;

			if (ControlTools.IsThemeActive)
			{
				if (ControlTools.IsWindowsVista && ControlTools.IsCompositionEnabled)
				{
					gradBottom = SystemColors.ActiveCaption;
					border = tabl.MenuBorder;
					gradTop = SystemColors.ActiveCaption;
					textcolor = ControlTools.ShadePixels(SystemColors.ActiveCaption, Color.Black, 50);
				}
				else
				{
					gradTop = tabl.MenuStripGradientEnd;
					border = tabl.MenuBorder;
					textcolor = border;
					gradTop = ControlTools.ShadePixels(gradTop, textcolor, 50);
				}
			}
			else
			{
				gradTop = SystemColors.GradientActiveCaption;
				gradBottom = gradTop;
				textcolor = SystemColors.ActiveCaption;
			}

			if (ControlTools.IsAeroThemeActive)
				textcolor = ControlTools.ShadePixels(SystemColors.Highlight, textcolor, 35);

			// GradientBottom receives the computed text color and TextColor receives the window
			// color; the text shadow uses the complement of that window color.
			item.BorderColor = border;
			item.GradientTop = gradTop;
			item.GradientBottom = textcolor;
			item.TextColor = backcolor;
			item.TextShadowColor = ControlTools.GetComplementaryColor(backcolor);
			if (!this.ControlWindowColor.Equals(Color.Empty))
				item.BackColor = this.ControlWindowColor;

			item.TitleShadingOpacity = 255;
		}

		public virtual void PaintInformationPanelBackground(ISkinable g, PaintRectArgs e)
		{
		}

		public virtual void PaintTreeViewGlyph(ISkinable sender, PaintLineArgs e)
		{
		}

		#region TextBox
		public virtual bool SupportsTextBoxBackgroundPainting()
		{
			return false;
		}
		public virtual void PaintTextBoxBackground(ISkinable sender, PaintControlStateArgs e)
		{
		}
		/// <summary>
		/// Wraps the virtual overload for callers that hold only a Graphics and bounds: it builds
		/// the args, lets any override paint, and returns whether Handled was set, which is false
		/// with the base implementation.
		/// </summary>
		internal bool PaintTextBoxBackground(ISkinable sender, System.Drawing.Graphics g, Rectangle r, ControlState state)
		{
			PaintControlStateArgs e = new PaintControlStateArgs(g, r, state);
			this.PaintTextBoxBackground(sender, e);
			return e.Handled;
		}

		/// <summary>
		/// Handled follows PaintControlBorder with a 2 px width, so it becomes true only when the
		/// skin supports custom borders.
		/// </summary>
		public virtual void PaintTextBoxBorder(ISkinable sender, PaintControlStateArgs e)
		{
			if (this.PaintControlBorder(sender, e.Graphics, e.Bounds, e.State, 2))
				e.Handled = true;
		}

		/// <summary>
		/// Same wrapper pattern as PaintTextBoxBackground, returning the Handled flag to the
		/// caller.
		/// </summary>
		public bool PaintTextBoxBorder(ISkinable sender, System.Drawing.Graphics g, Rectangle r, ControlState state)
		{
			PaintControlStateArgs e = new PaintControlStateArgs(g, r, state);
			this.PaintTextBoxBorder(sender, e);
			return e.Handled;
		}

		public virtual bool SupportsRoundBordersTextBox()
		{
			return false;
		}
		#endregion

		#region ScollBar
		public virtual void PaintScollBar(ISkinable skin, PaintScrollBarArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Null means the skin supplies no tool strip font of its own.
		/// </summary>
		public virtual Font GetToolStripFont()
		{
			return null;
		}

		public virtual void PaintControlShadow(ISkinable sender, PaintStateArgs e)
		{
		}

		public virtual int GetVerticalTabTitleHeight()
		{
			return 0;
		}

		public virtual bool PaintTabBarTitle(Graphics g, Rectangle rect, Font font, string text)
		{
			//	No custom title
			return false;
		}

		public virtual bool SupportsVerticalTabIcons()
		{
			return true;
		}

		public virtual bool NavigationHeaderIconAlignRight { get; set; }

		public virtual void InitializeToolStripItem(ToolStripItem item)
		{
		}

		/// <summary>
		/// Draws a round badge showing itemCount near the top right of rect. The badge is an
		/// anti-aliased ellipse 18 by 17 px, set 30 px left of the right edge and 4 px down, with a
		/// gradient fill, a faint white inner ring, a gray gradient outline and the number centered
		/// in Arial 8. Example: a rect with right 200 and top 0 puts the ellipse at (170,4,18,17).
		/// </summary>
		public virtual void DrawCounter(Graphics g, Rectangle rect, int itemCount)
		{
			Color brushColor = ControlTools.ColorWindow;
			Color textColor = ControlTools.ColorControlBorder;

			using (GraphicsPath p = new GraphicsPath())
			{
				// The smoothing mode of the caller is saved and restored before the text is drawn,
				// so only the shapes are anti-aliased.
				SmoothingMode sm = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				int dx = 0;

				Rectangle rRound = new Rectangle(rect.Right - 30 - dx, rect.Top + 4, 18 + dx, 17);
				p.AddEllipse(rRound);
				p.CloseFigure();

				// The fill fades from the window color shaded toward white at the top to the same
				// color shaded toward black at the bottom, keeping the alpha of the window color.
				Color interiorA = Color.FromArgb(brushColor.A, ControlTools.ShadePixels(Color.White, brushColor, 20));
				Color interiorB = Color.FromArgb(brushColor.A, ControlTools.ShadePixels(Color.Black, brushColor, 20));
				using (LinearGradientBrush b = new LinearGradientBrush(rRound, interiorA, interiorB, 90))
				{
					g.FillPath(b, p);
				}
				// The inner ring is drawn 1 px inside the ellipse. The rectangle is then grown by
				// 2 px, so that the outline brush spans slightly more than the ellipse it strokes,
				// and afterwards shrunk back to the size of the ellipse.
				rRound.Inflate(-1, -1);
				using (GraphicsPath p2 = new GraphicsPath())
				{
					p2.AddEllipse(rRound);
					p2.CloseFigure();
					using (Pen pen = new Pen(System.Drawing.Color.FromArgb(66, Color.White)))
						g.DrawPath(pen, p2);
				}
				rRound.Inflate(1, 1);
				// The outline colors are gray-scale versions of the fill colors shaded toward
				// black, with the gradient reversed, so the darker color sits at the top.
				Color innerA = ControlTools.MakeGrayScale(interiorA);
				Color innerB = ControlTools.MakeGrayScale(interiorB);
				innerA = ControlTools.ShadePixels(Color.Black, innerA, 20);
				innerB = ControlTools.ShadePixels(Color.Black, innerB, 20);
				rRound.Inflate(1, 1);
				using (LinearGradientBrush b = new LinearGradientBrush(rRound, innerB, innerA, 90))
				{
					using (Pen pen = new Pen(b))
						g.DrawPath(pen, p);
				}
				rRound.Inflate(-1, -1);
				g.SmoothingMode = sm;
				// The text rectangle is shifted 1 px to the right before the number is centered in
				// it.
				rRound.Offset(1, 0);
				using (StringFormat format = new StringFormat())
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					using (Font f = new Font("Arial", 8, FontStyle.Regular))
					{
						using (Brush tb = new SolidBrush(textColor))
						{
							g.DrawString(itemCount.ToString(), f, tb, rRound, format);
						}
					}
				}
			}
		}
	}
}
