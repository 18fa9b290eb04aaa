using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// Text paint data with the draw state of the control that owns the text (labels, buttons,
	/// links). Without a state the text draws as DrawItemState.None.
	/// </summary>
	public class PaintStateTextArgs : PaintTextArgs
	{
		public PaintStateTextArgs(Graphics graphics, string text, Font font, Rectangle bounds, Color foreColor, TextFormatFlags format)
			: this(graphics, text, font, bounds, foreColor, format, DrawItemState.None)
		{
		}

		public PaintStateTextArgs(Graphics graphics, string text, Font font, Rectangle bounds, Color foreColor, TextFormatFlags format, DrawItemState state)
			: base(graphics, text, font, bounds, foreColor, format)
		{
			this.State = state;
		}

		public DrawItemState State { get; private set; }
	}
}
