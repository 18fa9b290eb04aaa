/*
 * Grid cell that derives from DataGridViewComboEditBoxCell and sets DisplayStyle to Nothing when
 * it is built, so under the standard combo-box cell rules no drop-down button is drawn outside
 * edit mode.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
    public class DataGridViewComboEditBoxCellEx : DataGridViewComboEditBoxCell
    {

        public DataGridViewComboEditBoxCellEx()
            : base()
        {
            this.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
        }

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Passes every argument through unchanged, so this cell paints exactly as its base
            // does.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }

    }
}
