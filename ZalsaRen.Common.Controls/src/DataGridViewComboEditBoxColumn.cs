/*
 * Combo-box grid column whose cell template is a DataGridViewComboEditBoxCellEx, so new cells in
 * this column are cloned from it.
 */
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    public class DataGridViewComboEditBoxColumn : DataGridViewComboBoxColumn
    {
        public DataGridViewComboEditBoxColumn()
            : base()
        {
            DataGridViewComboEditBoxCell cell = new DataGridViewComboEditBoxCellEx();
            this.CellTemplate = cell;
        }
    }


}
