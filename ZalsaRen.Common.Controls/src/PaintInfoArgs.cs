/*
 * Event-argument types that carry a Graphics and target bounds to custom paint handlers. Each one
 * adds the state of the element being drawn: a check box or radio button state, an item state, a
 * tab alignment and color, a scroll bar part, a line direction, or text with its format. All of
 * them inherit the Handled flag from PaintRectArgs. A handler sets that flag to report that it
 * painted the element, and the caller reads it afterwards to decide whether to draw the default
 * look. PaintTextArgs can also draw its own text with default settings.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Base for every paint args type here. Graphics and Bounds are fixed at construction, while
	/// Handled starts false and is the only member that can change.
	/// </summary>
	public class PaintRectArgs
	{
		public PaintRectArgs(System.Drawing.Graphics graphics, Rectangle bounds)
		{
			this.Graphics = graphics;
			this.Bounds = bounds;
			this.Handled = false;
		}

		public System.Drawing.Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public bool Handled { get; set; }
	}
	
	public class PaintCheckBoxArgs : PaintRectArgs
	{
		public PaintCheckBoxArgs(System.Drawing.Graphics graphics, Rectangle bounds, CheckBoxState state)
			: base(graphics, bounds)
		{
			this.State = state;
		}

		public CheckBoxState State { get; private set; }
	}

	public class PaintRadioButtonArgs : PaintRectArgs
	{
		public PaintRadioButtonArgs(System.Drawing.Graphics graphics, Rectangle bounds, RadioButtonState state)
			: base(graphics, bounds)
		{
			this.State = state;
		}

		public RadioButtonState State { get; private set; }
	}
	
	public class PaintStateArgs : PaintRectArgs
	{
		public PaintStateArgs(System.Drawing.Graphics graphics, Rectangle bounds, DrawItemState state)
			: base(graphics, bounds)
		{
			this.State = state;
		}

		public DrawItemState State { get; private set; }
	}
	
	public class PaintTabItemArgs : PaintRectArgs
	{
		public PaintTabItemArgs(System.Drawing.Graphics graphics, Rectangle bounds, DrawItemState state, TabAlignment alignment, Color tabColor)
			: base(graphics, bounds)
		{
			this.State = state;
			this.Alignment = alignment;
			this.TabColor = tabColor;
		}

		public DrawItemState State { get; private set; }
		public TabAlignment Alignment { get; private set; }
		public Color TabColor { get; private set; }
	}

	public class PaintControlStateArgs : PaintRectArgs
	{
		public PaintControlStateArgs(System.Drawing.Graphics graphics, Rectangle bounds, ControlState state)
			: base(graphics, bounds)
		{
			this.State = state;
		}
		public ControlState State { get; private set; }
	}

	/// <summary>
	/// Scroll bar args reuse PaintStateArgs, so the DrawItemState of the part is read through the
	/// inherited State property.
	/// </summary>
	public class PaintScrollBarArgs : PaintStateArgs
	{
		public PaintScrollBarArgs(Graphics graphics, Rectangle bounds, bool horz, ScrollBarPart part, DrawItemState state)
			: base(graphics, bounds, state)
		{
			this.Horizontal = horz;
			this.Part = part;
		}

		public bool Horizontal { get; private set; }
		public ScrollBarPart Part { get; private set; }
	}
	
	public class PaintTabArgs : PaintRectArgs
	{
		public PaintTabArgs(Graphics graphics, Rectangle bounds, bool paintBorders, TabAlignment alignment)
			: base(graphics, bounds)
		{
			this.PaintBorders = paintBorders;
			this.Alignment = alignment;
		}

		public bool PaintBorders { get; private set; }
		public TabAlignment Alignment { get; private set; }
	}

	public class PaintLineArgs : PaintRectArgs
	{
		public PaintLineArgs(Graphics graphics, Rectangle bounds, bool horizontal)
			: base(graphics, bounds)
		{
			this.Horizontal = horizontal;
		}

		public bool Horizontal { get; private set; }
	}

	public class PaintTextArgs : PaintRectArgs
	{
		public PaintTextArgs(Graphics graphics, string text, Font font, Rectangle bounds, Color foreColor, TextFormatFlags format)
			: base(graphics, bounds)
		{
			this.Text = text;
			this.Font = font;
			this.ForeColor = foreColor;
			this.Format = format;
		}

		public string Text { get; private set; }
		/// <summary>
		/// Font and ForeColor can be set so that a handler can change them before calling
		/// DrawDefault; Text, Bounds and Format stay as constructed.
		/// </summary>
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public TextFormatFlags Format { get; private set; }

		/// <summary>
		/// Draws Text with TextRenderer using the current Font, ForeColor, Bounds and Format, then
		/// sets Handled so the caller skips its own text drawing.
		/// </summary>
		public void DrawDefault()
		{
			TextRenderer.DrawText(this.Graphics, this.Text, this.Font, this.Bounds, this.ForeColor, this.Format);
			this.Handled = true;
		}
	}
}
