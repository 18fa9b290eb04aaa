// A stand-in for the edit controls of the Janus.Windows.GridEX assembly (Janus.Windows.GridEX.EditControls, not served
// by any registry): text, numeric and masked boxes around a WinForms TextBox, and the multi-column and checked combos
// on a ComboBox / CheckedListBox. Only the members that parts 025 and 023 call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.GridEX.EditControls
{
    /// <summary>A bordered box hosting a TextBox (EditControl), which DefaultEditControl creates.</summary>
    public class EditBox : ScrollableControl
    {
        private TextBox _edit;
        private string _colorScheme;

        public EditBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            FlatBorderColor = SystemColors.ControlDark;
            BorderStyle = BorderStyle.Flat;
            BackColor = SystemColors.Window;
            Size = new Size(100, 20);
        }

        /// <summary>The inner text box; created on first use from DefaultEditControl.</summary>
        [Browsable(false)]
        public TextBox EditControl
        {
            get
            {
                if (_edit == null)
                {
                    _edit = DefaultEditControl ?? new TextBox();
                    _edit.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    _edit.TextChanged += (s, e) => { base.Text = _edit.Text; OnTextChanged(e); };
                    _edit.KeyPress += (s, e) => OnKeyPress(e);
                    _edit.KeyDown += (s, e) => OnKeyDown(e);
                    _edit.KeyUp += (s, e) => OnKeyUp(e);
                    _edit.Validating += (s, e) => OnValidating(e);
                    _edit.Validated += (s, e) => OnValidated(e);
                    _edit.Enter += (s, e) => OnEnter(e);
                    _edit.Leave += (s, e) => OnLeave(e);
                    _edit.Dock = DockStyle.Fill;
                    Controls.Add(_edit);
                    Padding = new Padding(3, 3, 3, 2);
                }
                return _edit;
            }
        }

        /// <summary>The TextBox the control creates as EditControl.</summary>
        protected virtual TextBox DefaultEditControl { get { return new TextBox(); } }

        public override string Text
        {
            get { return EditControl.Text; }
            set { EditControl.Text = value; base.Text = value; }
        }
        public bool ReadOnly { get { return EditControl.ReadOnly; } set { EditControl.ReadOnly = value; } }
        public int MaxLength { get { return EditControl.MaxLength; } set { EditControl.MaxLength = value; } }
        public bool Multiline { get { return EditControl.Multiline; } set { EditControl.Multiline = value; } }
        public ScrollBars ScrollBars { get { return EditControl.ScrollBars; } set { EditControl.ScrollBars = value; } }
        public char PasswordChar { get { return EditControl.PasswordChar; } set { EditControl.PasswordChar = value; } }
        public bool AcceptsReturn { get { return EditControl.AcceptsReturn; } set { EditControl.AcceptsReturn = value; } }
        public CharacterCasing CharacterCasing { get { return EditControl.CharacterCasing; } set { EditControl.CharacterCasing = value; } }
        public HorizontalAlignment TextAlignment { get { return EditControl.TextAlign; } set { EditControl.TextAlign = value; } }
        public int SelectionStart { get { return EditControl.SelectionStart; } set { EditControl.SelectionStart = value; } }
        public int SelectionLength { get { return EditControl.SelectionLength; } set { EditControl.SelectionLength = value; } }
        public override Font Font { get { return base.Font; } set { base.Font = value; EditControl.Font = value; } }
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; EditControl.ForeColor = value; } }
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; if (_edit != null) _edit.BackColor = value; } }
        public void SelectAll() { EditControl.SelectAll(); }

        public BorderStyle BorderStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public ControlThemedAreas ControlThemedAreas { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public Image Image { get; set; }
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public bool HasImage { get { return Image != null; } }
        public VisualStyleManager VisualStyleManager { get; set; }

        /// <summary>The colour scheme (of VisualStyleManager) whose text colour the box takes.</summary>
        public string ColorScheme
        {
            get { return _colorScheme; }
            set
            {
                _colorScheme = value;
                JanusColorScheme s = VisualStyleManager == null ? null : VisualStyleManager.GetColorScheme(value);
                if (s != null) { ForeColor = s.WindowTextColor; FlatBorderColor = s.ControlColor; Invalidate(); }
            }
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); EditControl.ToString(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderStyle != BorderStyle.None)
                using (var p = new Pen(FlatBorderColor)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }

    /// <summary>A box whose Value is a number, parsed from the text with the current culture.</summary>
    public class NumericEditBox : EditBox
    {
        private object _value;
        public NumericEditBox() { TextAlignment = HorizontalAlignment.Right; EditControl.Leave += (s, e) => Reformat(); }

        /// <summary>
        /// ValueType, MinValue and MaxValue are only stored in this stub. Value is always a
        /// decimal, or null or 0m for empty text, and is never clamped to the limits. In Janus'
        /// NumericEditBox, ValueType sets the type that Value returns.
        /// </summary>
        public NumericEditBoxValueType ValueType { get; set; }
        public int DecimalDigits { get; set; }
        public string FormatString { get; set; }
        public bool Nullable { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public bool HasMaxValue { get { return MaxValue != null; } }
        public bool HasMinValue { get { return MinValue != null; } }

        /// <summary>The number typed (a decimal); for empty text null when Nullable, else 0.</summary>
        [Bindable(true)]
        public object Value
        {
            get
            {
                decimal d;
                string t = Text.Trim();
                if (t.Length == 0) return Nullable ? null : (object)0m;
                if (decimal.TryParse(t.Replace(" ", ""), NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return d;
                return _value;
            }
            set
            {
                _value = value;
                Text = value == null || value is DBNull ? string.Empty
                    : Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString(string.IsNullOrEmpty(FormatString) ? "N" + DecimalDigits : FormatString, CultureInfo.CurrentCulture);
            }
        }

        private void Reformat() { object v = Value; if (v is decimal) Value = v; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && sep.IndexOf(e.KeyChar) < 0) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public enum NumericEditBoxValueType { Decimal, Double, Int32, Int64, Currency }

    /// <summary>A box with an input mask, on a MaskedTextBox.</summary>
    public class MaskedEditBox : EditBox
    {
        /// <summary>
        /// The inner box here is a plain TextBox, so nothing holds typing to Mask, IncludeLiterals,
        /// IncludePrompt or PromptChar. The mask is only applied afterwards, when UnmaskedText or
        /// MaskCompleted re-parses Text through a fresh MaskedTextProvider. Janus' MaskedEditBox
        /// enforces the mask as the user types.
        /// </summary>
        protected override TextBox DefaultEditControl { get { return new TextBox(); } }
        public string Mask { get; set; }
        public bool IncludeLiterals { get; set; }
        public bool IncludePrompt { get; set; }
        public char PromptChar { get; set; }

        /// <summary>Whether the text matches the mask (0 digit, 9 optional digit, L letter, A alphanumeric, others literal).</summary>
        /// <summary>The text without the mask's literals and prompts.</summary>
        public string UnmaskedText
        {
            get
            {
                if (string.IsNullOrEmpty(Mask)) return Text;
                var m = new MaskedTextProvider(Mask); int pos; MaskedTextResultHint hint;
                m.Set(Text, out pos, out hint);
                return m.ToString(false, false);
            }
        }
        /// <summary>Whether the text fills the mask.</summary>
        public bool IsTextValid() { return MaskCompleted; }
        public bool MaskCompleted
        {
            get
            {
                if (string.IsNullOrEmpty(Mask)) return true;
                var m = new MaskedTextProvider(Mask); int pos; MaskedTextResultHint hint; return m.Set(Text, out pos, out hint) && m.MaskCompleted;
            }
        }
    }

    /// <summary>A drop-down list over a data source, whose columns a layout describes.</summary>
    public class MultiColumnCombo : ComboBox
    {
        private string _colorScheme;
        private GridEXLayout _layout;
        public MultiColumnCombo() { FlatBorderColor = SystemColors.ControlDark; }

        /// <summary>
        /// DesignTimeLayout and DropDownList are only stored in this stub. The drop-down is the
        /// plain one-column list of the ComboBox. Janus' MultiColumnCombo drops down a grid whose
        /// columns come from the layout.
        /// </summary>
        public GridEXLayout DesignTimeLayout { get { return _layout; } set { _layout = value; } }
        public ComboControlStyle ControlStyle { get; } = new ComboControlStyle();
        public new BorderStyle BorderStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyleManager VisualStyleManager { get; set; }
        public ControlThemedAreas ControlThemedAreas { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public Image Image { get; set; }
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public bool HasImage { get; set; }
        public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }
        public GridEXDropDownList DropDownList { get; } = new GridEXDropDownList();
        public ComboStyle ComboStyle
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.Combo; }
            set { DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public string ColorScheme
        {
            get { return _colorScheme; }
            set
            {
                _colorScheme = value;
                JanusColorScheme s = VisualStyleManager == null ? null : VisualStyleManager.GetColorScheme(value);
                if (s != null) ForeColor = s.WindowTextColor;
            }
        }
        /// <summary>The value of the selected item (SelectedValue), or null.</summary>
        public object Value { get { return SelectedValue; } set { SelectedValue = value; } }
        public Rectangle GetButtonRectangle()
        {
            int w = SystemInformation.VerticalScrollBarWidth;
            return new Rectangle(ClientRectangle.Right - w, ClientRectangle.Top, w, ClientRectangle.Height);
        }
    }

    public enum ComboStyle { Combo, DropDownList }

    /// <summary>Colours of a combo's buttons and scroll bars.</summary>
    public class ComboControlStyle
    {
        public Color ControlColor { get; set; }
        public Color ScrollBarColor { get; set; }
    }

    /// <summary>A combo whose items are checked in a drop-down list; the text lists the checked items.</summary>
    public class CheckedComboBox : ComboBox
    {
        private readonly CheckedListBox _list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
        private readonly ToolStripDropDown _drop = new ToolStripDropDown { Padding = Padding.Empty };
        private GridEXLayout _layout;

        public CheckedComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            var host = new ToolStripControlHost(_list) { Padding = Padding.Empty, AutoSize = false };
            _drop.Items.Add(host);
            _list.ItemCheck += (s, e) => BeginInvokeIfCreated(UpdateText);
            FlatBorderColor = SystemColors.ControlDark;
        }

        public GridEXLayout DesignTimeLayout { get { return _layout; } set { _layout = value; } }
        public ComboControlStyle ControlStyle { get; } = new ComboControlStyle();
        public new BorderStyle BorderStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyleManager VisualStyleManager { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public ComboStyle ComboStyle { get; set; }
        public GridEXDropDownList DropDownList { get; } = new GridEXDropDownList();
        public CheckedListBox CheckedList { get { return _list; } }
        public bool DroppedDown { get { return _drop.Visible; } }
        public string ValuesSeparator { get; set; } = ", ";

        /// <summary>The checked items.</summary>
        public object[] CheckedValues
        {
            get { var l = new List<object>(); foreach (object o in _list.CheckedItems) l.Add(o); return l.ToArray(); }
            set
            {
                for (int i = 0; i < _list.Items.Count; i++) _list.SetItemChecked(i, value != null && Array.IndexOf(value, _list.Items[i]) >= 0);
                UpdateText();
            }
        }

        public void SetItems(IEnumerable items) { _list.Items.Clear(); foreach (object o in items) _list.Items.Add(o); }

        private void BeginInvokeIfCreated(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }

        private void UpdateText()
        {
            var parts = new List<string>();
            foreach (object o in _list.CheckedItems) parts.Add(Convert.ToString(o));
            Items.Clear();
            string t = string.Join(ValuesSeparator, parts.ToArray());
            Items.Add(t);
            SelectedIndex = 0;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            _list.Width = Width; _list.Height = Math.Min(200, Math.Max(20, _list.ItemHeight * (_list.Items.Count + 1)));
            ((ToolStripControlHost)_drop.Items[0]).Size = _list.Size;
            _drop.Show(this, 0, Height);
        }

        public Rectangle GetButtonRectangle()
        {
            int w = SystemInformation.VerticalScrollBarWidth;
            return new Rectangle(ClientRectangle.Right - w, ClientRectangle.Top, w, ClientRectangle.Height);
        }
        protected virtual void PaintComboButton(Graphics g, Rectangle bounds) { ComboBoxRenderer.DrawDropDownButton(g, bounds, System.Windows.Forms.VisualStyles.ComboBoxState.Normal); }
    }
}

namespace Janus.Windows.GridEX.Design
{
    using System.Windows.Forms.Design;
    /// <summary>Design-time support of the grid: the ControlDesigner of WinForms.</summary>
    public class GridEXDesigner : ControlDesigner { }
    public class MultiColumnComboDesigner : ControlDesigner { }
    public class CheckedComboBoxDesigner : ControlDesigner { }
}

namespace Janus.Windows.GridEX.Export
{
    /// <summary>Writes a grid's rows as a tab-separated text file.</summary>
    public class GridEXExporter : Component
    {
        public GridEX GridEX { get; set; }
        public bool IncludeChildTables { get; set; }
        public bool IncludeCollapsedRows { get; set; }
        /// <summary>
        /// This stub writes tab-separated text, with a caption line and then one line per row, for
        /// the root table's visible columns only. It ignores IncludeChildTables and
        /// IncludeCollapsedRows. Janus' GridEXExporter writes an Excel XML workbook instead.
        /// </summary>
        public void Export(System.IO.Stream stream)
        {
            var w = new System.IO.StreamWriter(stream);
            var visible = new List<GridEXColumn>();
            foreach (GridEXColumn c in GridEX.RootTable.Columns) if (c.Visible) visible.Add(c);
            w.WriteLine(string.Join("\t", visible.ConvertAll(c => c.Caption).ToArray()));
            foreach (GridEXRow r in GridEX.GetRows())
                w.WriteLine(string.Join("\t", visible.ConvertAll(c => r.Cells[c].Text).ToArray()));
            w.Flush();
        }
    }
}
