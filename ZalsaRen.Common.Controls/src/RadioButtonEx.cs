/*
 * Radio button that paints its own glyph and text. Mouse events keep hover and press flags, and
 * each change invalidates the control. OnPaint places the glyph from CheckAlign and Padding, turns
 * the flags into a DrawItemState and then a RadioButtonState, and offers glyph and text to the
 * skin renderer. It falls back to RadioButtonRenderer and TextRenderer when the renderer leaves
 * the args unhandled.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using ContentAlignment = System.Drawing.ContentAlignment;

namespace ZalsaRen.Common.Controls
{
	public class RadioButtonEx: RadioButton, ISkinable
	{
		#region Class Data

		/// <summary>
		/// Explicitly assigned renderer; while null, SkinRenderer resolves one on every read.
		/// </summary>
		private SystemSkinRenderer	_renderer	= null;
		private string	_cssClass = string.Empty;

		/// <summary>
		/// Hover flag, read by OnPaint to choose between the hot and pressed looks.
		/// </summary>
		private bool _isMouseOver = false;
		/// <summary>
		/// Set only by a left-button press and cleared by any button release.
		/// </summary>
		private bool _isMousePressed = false;

		#endregion

		#region Constructors

		public RadioButtonEx()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer,		 true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Equality tests are enough because OnPaint passes exactly one flag or None, and None
		/// gives a Normal state. Example: checked with HotLight gives CheckedHot.
		/// </summary>
		private static RadioButtonState FromState(bool isChecked, DrawItemState state) 
		{
			if (isChecked) 
			{
				if (state == DrawItemState.Disabled) 
				{
					return RadioButtonState.CheckedDisabled;
				}
					
				if (state == DrawItemState.Selected) 
				{
					return RadioButtonState.CheckedPressed;
				}

				if (state == DrawItemState.HotLight) 
				{
					return RadioButtonState.CheckedHot;
				}

				return RadioButtonState.CheckedNormal;
			}

			if (state == DrawItemState.Disabled) 
			{
				return RadioButtonState.UncheckedDisabled;
			}

			if (state == DrawItemState.Selected) 
			{
				return RadioButtonState.UncheckedPressed;
			}

			if (state == DrawItemState.HotLight) 
			{
				return RadioButtonState.UncheckedHot;
			}

			return RadioButtonState.UncheckedNormal;
		}

		#endregion
		
		#region Public Properties

		#region CssClass

		[DefaultValue("")]
		public string CssClass
		{
			get { return _cssClass; }
			set
			{
				if ( _cssClass != value )
				{
					_cssClass = value;
					Invalidate();
				}
			}
		}

		#endregion

		#region SkinRenderer

		[Category("Appearance")]
		public SystemSkinRenderer SkinRenderer
		{
			// With no explicit renderer, this uses the one WinnotForm.FindControlRenderer finds
			// for this control, else the global SkinManager.Renderer.
			get
			{ 
				if (_renderer == null)
				{
					SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
					return (renderer == null ? SkinManager.Renderer : renderer);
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

		/// <summary>
		/// The designer writes the renderer only when one was set explicitly and it differs from
		/// the one the lookup would supply.
		/// </summary>
		private bool ShouldSerializeSkinRenderer()
		{
			return ((_renderer != null) && (_renderer != WinnotForm.FindControlRenderer(this)));
		}

		/// <summary>
		/// Clearing the field makes the property resolve its renderer again.
		/// </summary>
		private void ResetSkinRenderer()
		{
			SkinRenderer = null;
		}

		#endregion

		#endregion

		#region	Mouse Event Overrides

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			_isMouseOver = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			_isMouseOver = false;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			base.OnMouseMove(mevent);

			// Mouse capture keeps move events coming outside the bounds after a press, so hover is
			// recomputed from the pointer position here.
			bool inside = ClientRectangle.Contains(mevent.Location);

			if (inside != _isMouseOver)
			{
				_isMouseOver = inside;
				Invalidate();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Other buttons skip base handling and change no state.
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				base.OnMouseDown(e);

				Capture = true;
				_isMousePressed = true;
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Any button release ends capture and the pressed look.
			base.OnMouseUp(e);

			Capture = false;
			_isMousePressed = false;
			Invalidate();
		}

		#endregion

		#region Protected Overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			// Only the background comes from the base class; the radio box and the text are painted here
			base.OnPaintBackground(e);

			#region Determine Size of button based upon alignment

			Graphics g = e.Graphics;

			Rectangle rectClient = ClientRectangle;
			rectClient.X += Padding.Left;
			rectClient.Y += Padding.Top;
			rectClient.Width -= (Padding.Left + Padding.Right);
			rectClient.Height -= (Padding.Top + Padding.Bottom);
			Size sizeRadio = RadioButtonRenderer.GetGlyphSize(g, RadioButtonState.CheckedNormal);

			// The default spot is top-left: the padded left edge, two pixels below the padded top.
			int x = rectClient.X;
			int y = rectClient.Y + 2;
			
			// Example: padded height 20 and glyph height 13 give Y = top + 10 - 6 - 1 = top + 3.
			if ((CheckAlign == ContentAlignment.MiddleLeft) ||
					(CheckAlign == ContentAlignment.MiddleCenter) ||
					(CheckAlign == ContentAlignment.MiddleRight))
				y = rectClient.Y + (rectClient.Height / 2) - (sizeRadio.Height / 2) - 1;
			else if ((CheckAlign == ContentAlignment.BottomLeft) ||
					(CheckAlign == ContentAlignment.BottomCenter) ||
					(CheckAlign == ContentAlignment.BottomRight))
				y = rectClient.Bottom - sizeRadio.Height - 1;

			if ((CheckAlign == ContentAlignment.BottomCenter) ||
					(CheckAlign == ContentAlignment.MiddleCenter) ||
					(CheckAlign == ContentAlignment.TopCenter))
				x = rectClient.X + (rectClient.Width / 2) - (sizeRadio.Width / 2) - 1;
			else if ((CheckAlign == ContentAlignment.BottomRight) ||
					(CheckAlign == ContentAlignment.MiddleRight) ||
					(CheckAlign == ContentAlignment.TopRight))
				x = rectClient.Right - sizeRadio.Width - 1;

			// One extra pixel of height is added here and removed again before drawing.
			rectClient = new Rectangle(x, y, sizeRadio.Width, sizeRadio.Height + 1);

			DrawItemState	state = DrawItemState.None;

			// A press with the pointer inside looks pressed. A press dragged outside, or plain
			// hover, looks hot.
			if (!Enabled)
				state = DrawItemState.Disabled;
			else if (_isMousePressed && _isMouseOver)
				state = DrawItemState.Selected;
			else if (_isMouseOver || ((_isMousePressed && !_isMouseOver)))
				state = DrawItemState.HotLight;

			#endregion

			#region Draw Radio Box

			rectClient.Height--;

			// If the skin renderer sets Handled, the visual-styles drawing below is skipped.
			PaintRadioButtonArgs boxArgs = new PaintRadioButtonArgs(g, rectClient, FromState(Checked, state));

			SkinRenderer.PaintRadioButton(this, boxArgs);

			if (!boxArgs.Handled)
				RadioButtonRenderer.DrawRadioButton(g, rectClient.Location, FromState(Checked, state));

			#endregion

			#region Draw Text

			Rectangle rectText = this.ClientRectangle;
			rectText.Height--;
			rectText.X += Padding.Left;
			rectText.Y += Padding.Top;
			rectText.Width -= (Padding.Left + Padding.Right);
			rectText.Height -= (Padding.Top + Padding.Bottom);
			TextFormatFlags flags = ControlTools.GetTextFormatFlags(TextAlign);

			// Example: a glyph at X 0 with width 13 puts the text at X 16 and takes 16 off its
			// width.
			if ((CheckAlign == ContentAlignment.MiddleLeft) ||
					(CheckAlign == ContentAlignment.BottomLeft) ||
					(CheckAlign == ContentAlignment.TopLeft))
			{
				rectText.X = rectClient.Right + 3;
				rectText.Width -= rectClient.Width + 3;
			}

			// Text starts at the glyph's bottom and loses the glyph height plus one.
			if (CheckAlign == ContentAlignment.TopCenter)
			{
				rectText.X++;
				rectText.Width--;

				rectText.Y = rectClient.Bottom;
				rectText.Height -= rectClient.Height + 1;
			}

			// Text keeps its top position and is only shortened, leaving room for the glyph below.
			if (CheckAlign == ContentAlignment.BottomCenter)
				rectText.Height -= rectClient.Height + 1;

			// The state is passed so the skin can style text per state; the fallback draws with a
			// transparent background.
			PaintStateTextArgs textArgs = new PaintStateTextArgs(g, Text, Font, rectText, ForeColor, flags, state);

			SkinRenderer.PaintLabel(this, textArgs);

			if (!textArgs.Handled) 
				TextRenderer.DrawText(g, Text, this.Font, rectText, ForeColor, Color.Transparent, flags);

			#endregion
		}

		#endregion
	}
}
