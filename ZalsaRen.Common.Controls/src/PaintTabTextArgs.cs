/*
 * Adds a tab's draw state, its alignment and whether its fore color was set by the caller to the
 * base text-painting arguments; every value is fixed once constructed.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
    public class PaintTabTextArgs: PaintTextArgs
    {
        public PaintTabTextArgs(Graphics graphics, string text, Font font, Rectangle bounds, Color foreColor, TextFormatFlags format, TabAlignment alignment)
            : base(graphics, text, font, bounds, foreColor, format)
        {
            // This overload reports no draw state and leaves HasCustomForeColor at its default of
            // false.
            State = DrawItemState.None;
            Alignment = alignment;
        }

        public PaintTabTextArgs(Graphics graphics, string text, Font font, Rectangle bounds, Color foreColor, TextFormatFlags format, DrawItemState state,TabAlignment alignment, bool customForeColor)
            : base(graphics, text, font, bounds, foreColor, format)
        {
            HasCustomForeColor = customForeColor;
            State = state;
            Alignment = alignment;
        }

        public DrawItemState State { get; private set; }
        public TabAlignment Alignment { get; private set; }
        /// <summary>
        /// Only the longer constructor sets this flag.
        /// </summary>
        public bool HasCustomForeColor { get; private set; }
    }
}
