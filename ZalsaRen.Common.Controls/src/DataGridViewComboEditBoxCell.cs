/*
 * A grid combo box cell whose editor accepts typed text as well as list items. When editing
 * starts, the grid's shared editing control becomes an editable drop-down with autocomplete from
 * its items. It is also hooked for validation and handle destruction, and subclassed through
 * NativeCombo, which takes over its painting. On validation, the selected item's value or the raw
 * text is written back to the current cell. GetFormattedValue hands the stored value through
 * unchanged, so text outside the list still displays.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
    public class DataGridViewComboEditBoxCell: DataGridViewComboBoxCell
    {
        /// <summary>
        /// Subclass wrapper bound to the editing control's handle. It is cleared when that handle
        /// is destroyed and created again on the next edit.
        /// </summary>
        NativeCombo _combo;
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue
            , DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);
            ComboBox comboBox = this.DataGridView.EditingControl as ComboBox;
            if (comboBox != null)
            {
                // DropDown style makes the text portion editable, and autocomplete suggests
                // entries from the item list.
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                // Puts the cell's formatted value into the editable text, so a value outside the
                // list still shows when editing starts.
                if (initialFormattedValue != null) comboBox.Text = initialFormattedValue.ToString();
                // The validation handler is static, so the one editing control that the grid
                // shares between cells gets it once, whichever cells are edited.
                comboBox.Validating -= new System.ComponentModel.CancelEventHandler(comboBox_Validating);
                comboBox.Validating += new System.ComponentModel.CancelEventHandler(comboBox_Validating);
                // As with Validating, removing before adding keeps a single handler on the reused
                // control.
                comboBox.HandleDestroyed -= new EventHandler(comboBox_HandleDestroyed);
                comboBox.HandleDestroyed += new EventHandler(comboBox_HandleDestroyed);
                // An existing wrapper is pointed at the control, which releases its old handle and
                // subclasses the current one.
                if (_combo != null)
                    _combo.Combo = comboBox;
                else _combo = new NativeCombo(comboBox);
            }
        }

        void comboBox_HandleDestroyed(object sender, EventArgs e)
        {
            if (_combo != null)
            {
                // Detaches the subclass as the window goes away; the next edit builds a new
                // NativeCombo.
                _combo.ReleaseHandle();
                _combo = null;
            }
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds,
           Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded,
           bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            // Moves the editor down one pixel inside the cell before the base layout runs.
            cellBounds.Offset(0, 1);
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded,
            singleHorizontalBorderAdded,
            isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {

            // Returning the raw value skips the base cell's lookup through the item list, so any
            // stored value is shown as it is.
            return value;
        }
        
        static void comboBox_Validating(object sender, CancelEventArgs e)
        {
            DataGridViewComboBoxEditingControl cbo = sender as DataGridViewComboBoxEditingControl;
            // Blank text leaves the cell's value untouched.
            if (cbo.Text.Trim() == string.Empty) return;
            DataGridView dgv = cbo.EditingControlDataGridView;
            object p;
            // A matched list item supplies its selected value; otherwise the typed text is stored
            // as a string.
            if (cbo.SelectedValue != null)
                p = cbo.SelectedValue;
            else
                p = cbo.Text;
            dgv.CurrentCell.Value = p;
        }

        
        #region NativeCombo Members

        public class NativeCombo : NativeWindow
        {
            private ComboBox _combo;

            public NativeCombo(ComboBox combo)
            {
                Combo = combo;
            }

            public ComboBox Combo
            {
                get { return _combo; }
                // Releases any previous handle and assigns the new control's handle. It then
                // invalidates the control so the custom painting shows at once.
                set
                {
                    _combo = value;
                    ReleaseHandle();
                    AssignHandle(_combo.Handle);
                    _combo.Invalidate();
                }
            }

            [System.Diagnostics.DebuggerStepThrough]
            protected override void WndProc(ref Message m)
            {
                // Answering without calling base keeps the system from drawing the non-client
                // frame.
                if (m.Msg == 0x85) // WM_NCPAINT
                {
                    m.Result = (IntPtr)1;
                }
                else if (m.Msg == 0x0F) // WM_PAINT
                {
                    using (NativeGraphics g = new NativeGraphics(_combo, NativeGraphicsStyle.WmPaint))
                    {
                        CRect r = (CRect)(g.ClientRect);
                        // The painted area is shrunk by 1 pixel per side under themes and by 2
                        // otherwise.
                        if (ControlTools.IsThemeActive) r.InflateRect(-1, -1);
                        else r.InflateRect(-2, -2);
                        g.PaintNativeControl(this, (Rectangle)r);
                    }

                    // The paint message is consumed here; base WndProc is not called for it.
                    m.Result = (IntPtr)1;
                }
                else base.WndProc(ref m);
            }

        }
        #endregion NativeCombo
    } 
}
