using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// A text box with an optional tool button on its right (ShowToolButton). The button shows
    /// an icon of SharedImageList (ImageIndex; -2 a drop-down arrow) or ToolButtonText; a click
    /// raises ButtonClick and, when a PopupControl is set, opens it in a Popup under the box.
    /// CueText is shown in grey while the box is empty; AllowOnlyNumbers refuses other keys.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private readonly IconButton _button;
        private bool _showToolButton;
        private int _imageIndex = -2;
        private Control _popupControl;
        private Popup _popup;
        private string _cueText = string.Empty;
        private bool _buttonEnabledWhenReadOnly;

        public TextBoxEx()
        {
            _button = new IconButton();
            _button.DrawMode = IconButton.IconButtonDrawMode.Toolbar;
            _button.Dock = DockStyle.Right;
            _button.Width = 20;
            _button.Cursor = Cursors.Default;
            _button.TabStop = false;
            _button.Visible = false;
            _button.Click += OnToolButtonClick;
            _button.Paint += OnToolButtonPaint;
            Controls.Add(_button);
            PopupWidth = -1;
        }

        /// <summary>Raised when the tool button is clicked, before the popup opens.</summary>
        public event EventHandler ButtonClick;

        /// <summary>Raised when the popup has closed.</summary>
        public event EventHandler PopupClosed;

        [DefaultValue(false)]
        [Category("Behavior")]
        public bool ShowToolButton
        {
            get { return _showToolButton; }
            set
            {
                _showToolButton = value;
                _button.Visible = value;
                UpdateButton();
            }
        }

        /// <summary>Icon of the tool button in SharedImageList; -2 draws a drop-down arrow, -1 nothing.</summary>
        [DefaultValue(-2)]
        [Category("Appearance")]
        public int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                _imageIndex = value;
                _button.ImageIndex = value >= 0 ? value : -1;
                _button.Invalidate();
            }
        }

        [DefaultValue("")]
        [Category("Appearance")]
        public string ToolButtonText
        {
            get { return _button.Text; }
            set { _button.Text = value ?? string.Empty; }
        }

        [DefaultValue(IconButton.IconButtonDrawMode.Toolbar)]
        [Category("Appearance")]
        public IconButton.IconButtonDrawMode ButtonDrawMode
        {
            get { return _button.DrawMode; }
            set { _button.DrawMode = value; }
        }

        /// <summary>Keeps the tool button usable on a read-only box (its only way to change the value).</summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool ButtonEnabledWhenReadOnly
        {
            get { return _buttonEnabledWhenReadOnly; }
            set
            {
                _buttonEnabledWhenReadOnly = value;
                UpdateButton();
            }
        }

        [DefaultValue(false)]
        [Category("Behavior")]
        public bool AllowOnlyNumbers { get; set; }

        /// <summary>Border colour asked by designers (Transparent: none); kept, not drawn.</summary>
        public System.Drawing.Color CustomBorderColor { get; set; }

        [DefaultValue("")]
        [Category("Appearance")]
        public string CueText
        {
            get { return _cueText; }
            set
            {
                _cueText = value ?? string.Empty;
                Invalidate();
            }
        }

        /// <summary>The control shown under the box when the tool button is clicked.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control PopupControl
        {
            get { return _popupControl; }
            set
            {
                if (_popupControl != value)
                {
                    ClosePopup();
                    if (_popup != null)
                    {
                        _popup.Closed -= OnPopupClosed;
                        _popup = null;
                    }
                    _popupControl = value;
                }
            }
        }

        /// <summary>Width of the popup; 0 or less: the box's width.</summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        public int PopupWidth { get; set; }

        public bool IsPopupVisible()
        {
            return _popup != null && _popup.Visible;
        }

        public void ShowPopup()
        {
            if (_popupControl == null)
                return;
            if (_popup == null)
            {
                if (_popupControl.Parent != null)
                    _popupControl.Parent.Controls.Remove(_popupControl);
                _popupControl.Visible = true;
                _popup = new Popup(_popupControl);
                _popup.Closed += OnPopupClosed;
            }
            _popup.Show(this, PopupWidth > 0 ? PopupWidth : Width);
        }

        public void ClosePopup()
        {
            if (IsPopupVisible())
                _popup.Close();
        }

        protected virtual void OnButtonClick(EventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        protected virtual void OnPopupClosed(EventArgs e)
        {
            if (PopupClosed != null)
                PopupClosed(this, e);
        }

        private void OnPopupClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            OnPopupClosed(EventArgs.Empty);
        }

        private void OnToolButtonClick(object sender, EventArgs e)
        {
            if (ReadOnly && !_buttonEnabledWhenReadOnly)
                return;
            OnButtonClick(EventArgs.Empty);
            if (_popupControl != null)
            {
                if (IsPopupVisible())
                    ClosePopup();
                else
                    ShowPopup();
            }
        }

        private void OnToolButtonPaint(object sender, PaintEventArgs e)
        {
            if (_imageIndex == -2 && string.IsNullOrEmpty(_button.Text))
            {
                using (Pen pen = new Pen(_button.Enabled ? ForeColor : SystemColors.GrayText))
                    ControlTools.DrawHeaderArrow(e.Graphics, _button.ClientRectangle, SortOrder.Descending, pen, 4, true);
            }
        }

        private void UpdateButton()
        {
            _button.Enabled = Enabled && (!ReadOnly || _buttonEnabledWhenReadOnly);
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            UpdateButton();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateButton();
        }

        /// <summary>With AllowOnlyNumbers, only digits and control keys get through.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (AllowOnlyNumbers && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>The cue text, in grey, over an empty box without focus.</summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && !string.IsNullOrEmpty(_cueText) && TextLength == 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                {
                    Rectangle r = ClientRectangle;
                    if (_button.Visible)
                        r.Width -= _button.Width;
                    TextRenderer.DrawText(g, _cueText, Font, r, SystemColors.GrayText, BackColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!string.IsNullOrEmpty(_cueText))
                Invalidate();
        }

        /// <summary>Alt+Down opens the popup, as a combo box does.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Alt | Keys.Down) && _showToolButton && _button.Enabled)
            {
                OnToolButtonClick(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
