/*
 * Extends the Janus UIComboBox with design-time defaults taken from a shared style object, a text
 * context menu, and a combo button that the control paints itself. The constructor loads every
 * styled property from the current style through its Reset method, and remembers which style
 * object those values came from. OnPaint checks whether that style object has changed and, if so,
 * re-applies only the values the user never overrode. Mouse events keep a hover flag that the
 * custom button painting reads. A selection change writes through the first matching data binding.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Janus.Windows.UI;
using Janus.Windows.EditControls;
using Ralbenex.Common.WinUI.Design;

namespace Ralbenex.Common.WinUI
{
    [Designer(typeof(RalbenexComboBoxDesigner))]
    public class RalbenexComboBox : UIComboBox
    {
        #region Fields

        /// <summary>
        /// Created before InitializeComponent, so it exists before any other set-up runs.
        /// </summary>
        private GlowManager _glowManager;
        private TextBoxContextMenuStrip _menu;
        private ContextMenuStrip _menuStrip;
        /// <summary>
        /// Style object whose values were last applied. ApplyCurrentStyle compares against it to
        /// tell inherited values from user overrides.
        /// </summary>
        private RalbenexComboBoxStyle _previousStyle;
        private RalbenexVisualStyleManager _visualStyleManager;
        private string _errorMessage;
        /// <summary>
        /// Overwritten by ResetIsValid in the constructor, so the style's value is what actually
        /// takes effect.
        /// </summary>
        private bool _isValid = false;
        private Color _labelBackGroundColor;
        /// <summary>
        /// True while the mouse hovers the combo button, or anywhere over the control when it is
        /// not in Combo style. PaintComboButton reads it.
        /// </summary>
        private bool _isHot;
        /// <summary>
        /// Holds the "SchemeLabel" color scheme that LabelBackGroundColor edits.
        /// </summary>
        private Janus.Windows.Common.VisualStyleManager visualStyleManagerForComboBox;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        public RalbenexComboBox()
        {
            _glowManager = GlowManager.CreateGlowManager(this);
            // Must run before InitializeDefaultValues, because ResetLabelBackGroundColor reads
            // visualStyleManagerForComboBox, which is created here.
            this.InitializeComponent();
            this.InitializeDefaultValues();

            _visualStyleManager = new RalbenexVisualStyleManager(components);
            // Replaces the manager that InitializeComponent assigned to the base control.
            base.VisualStyleManager = _visualStyleManager;
            #region MenuStrip
            if (this.TextBox != null)
            {
                _menu = new TextBoxContextMenuStrip(this.TextBox);
                // Adding the menu to components means Dispose releases it together with the
                // control.
                components.Add(_menu);
                this.TextBox.MouseUp += new MouseEventHandler(TextBox_MouseUp);
            }
            #endregion
        }
        #endregion        

        #region Events

        private void TextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // A user-set ContextMenuStrip is carried as the text menu's content, so the built-in
            // text menu is shown whether or not one is set.
            if (e.Button == MouseButtons.Right && _menu != null)
            {
                // Focusing first keeps the text box's selection and focus in step with the menu
                // commands.
                this.Focus();
                // e.Location is relative to the text box, but it is converted with this control's
                // PointToScreen.
                _menu.Show(this.PointToScreen(e.Location));
            }
        }
        #endregion

        #region Properties

        [DefaultValue(null)]
        public override ContextMenuStrip ContextMenuStrip
        {
            get { return _menuStrip; }
            set
            {
                // Returning on the same reference skips reassigning the custom menu content.
                if (_menuStrip == value)
                    return;
                _menuStrip = value;

                // When the built-in text menu exists, the user menu goes only into its content and
                // the base property stays unset. Only TextBox_MouseUp then shows it.
                if (_menu != null)
                    _menu.CustomContextMenuContent = _menuStrip;
                else
                    base.ContextMenuStrip = value;
            }
        }

        private bool ShouldSerializeContextMenuStrip()
        {
            // Keeps the built-in menu out of designer code, so only a user-assigned strip is
            // serialized.
            return _menuStrip != null && _menuStrip != _menu;
        }

        [Category("Appearance")]
        [Description("Obtient ou définit le style de la bordure.")]
        public new Janus.Windows.UI.BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        /// <summary>
        /// The ShouldSerializeX/ResetX pairs below follow the designer convention: a value is
        /// written to code only when it differs from the style's value, and Reset restores that
        /// value.
        /// </summary>
        private bool ShouldSerializeBorderStyle()
        {
            return this.BorderStyle != this.Style.BorderStyle;
        }

        public void ResetBorderStyle()
        {
            this.BorderStyle = this.Style.BorderStyle;
        }


        /// <summary>
        /// Hidden from serialization because its colors are set from FlatBorderColor and would
        /// otherwise be stored twice.
        /// </summary>
        [Category("Ralbenex.Common.WinUI"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new UIControlAppearance ControlAppearance
        {
            get
            {
                return base.ControlAppearance;
            }
            set
            {
                base.ControlAppearance = value;
            }
        }

        [Description("Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci n'a pas été validé.")]
        [Category("Ralbenex")]
        public string ErrorMessage
        {
            get
            {
                return this._errorMessage;
            }
            set
            {
                this._errorMessage = value;
            }
        }

        private bool ShouldSerializeErrorMessage()
        {
            return this.ErrorMessage != this.Style.ErrorMessage;
        }

        public void ResetErrorMessage()
        {
            this.ErrorMessage = this.Style.ErrorMessage;
        }

        [Description("Obtient ou définit la propriété FlatBorderColor")]
        [Category("Appearance")]
        public new Color FlatBorderColor
        {
            get
            {
                return base.FlatBorderColor;
            }
            set
            {
                // One border color also sets the control and scrollbar colors and the format-style
                // back color, so these four stay equal.
                base.FlatBorderColor = value;
                this.ControlAppearance.ControlColor = value;
                this.ControlAppearance.ScrollBarColor = value;
                this.StateStyles.FormatStyle.BackColor = value;
            }
        }

        private bool ShouldSerializeFlatBorderColor()
        {
            return this.FlatBorderColor != this.Style.FlatBorderColor;
        }

        public void ResetFlatBorderColor()
        {
            // The setter already copies the color to the three targets below, so these lines
            // repeat that work.
            this.FlatBorderColor = this.Style.FlatBorderColor;
            this.ControlAppearance.ControlColor = this.Style.FlatBorderColor;
            this.ControlAppearance.ScrollBarColor = this.Style.FlatBorderColor;
            this.StateStyles.FormatStyle.BackColor = this.Style.FlatBorderColor;
        }

        [Category("Appearance")]
        [Description("Obtient ou définit la police de caractères.")]
        public new System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        private bool ShouldSerializeFont()
        {
            return this.Font != this.Style.Font;
        }

        public void ResetFont()
        {
            this.Font = this.Style.Font;
        }

        [Description("Etat du controle:\nTrue: le contrôle est validé\nFalse: le contrôle n'est pas validé")]
        [Category("Ralbenex")]
        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
            }
        }

        private bool ShouldSerializeIsValid()
        {
            return this.IsValid != this.Style.IsValid;
        }

        public void ResetIsValid()
        {
            this.IsValid = this.Style.IsValid;
        }

        [Category("Ralbenex")]
        [Description("Couleur de fond lorsque CustomReadOnly = true")]
        public Color LabelBackGroundColor
        {
            get { return _labelBackGroundColor; }
            set 
            {
                _labelBackGroundColor = value;  
                // Writes into the "SchemeLabel" scheme built in InitializeComponent. The indexer
                // lookup depends on that scheme's name.
                visualStyleManagerForComboBox.ColorSchemes["SchemeLabel"].WindowColor = value;
                visualStyleManagerForComboBox.ColorSchemes["SchemeLabel"].ControlColor = value;
            }
        }

        private bool ShouldSerializeLabelBackGroundColor()
        {
            return this.LabelBackGroundColor != this.Style.LabelBackGroundColor;
        }

        public void ResetLabelBackGroundColor()
        {
            this.LabelBackGroundColor = this.Style.LabelBackGroundColor;
        }

        /// <summary>
        /// The style object is read on every call. OnPaint detects a new style by comparing this
        /// reference with _previousStyle.
        /// </summary>
        protected virtual RalbenexComboBoxStyle Style
        {
            get { return StyleManager.Style.RalbenexComboBox; }
        }

        /// <summary>
        /// Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        [Category("Appearence")]
        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        public new bool UseCompatibleTextRendering
        {
            get { return base.UseCompatibleTextRendering; }
            set
            {
                base.UseCompatibleTextRendering = value;
            }
        }

        private bool ShouldSerializeUseCompatibleTextRendering()
        {
            return this.UseCompatibleTextRendering != this.Style.UseCompatibleTextRendering;
        }

        public void ResetUseCompatibleTextRendering()
        {
            this.UseCompatibleTextRendering = this.Style.UseCompatibleTextRendering;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialise les valeurs par défaut du contrôle dans l'instance en cours.
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            // Recorded first, so that a later ApplyCurrentStyle can tell which current values
            // still equal this style.
            this._previousStyle = this.Style;

            this.ResetBorderStyle();
            this.ResetErrorMessage();
            this.ResetFlatBorderColor();
            this.ResetFont();
            this.ResetIsValid();
            this.ResetLabelBackGroundColor();
            this.ResetUseCompatibleTextRendering();

        }

        protected virtual void ApplyCurrentStyle()
        {
            // A property still equal to the old style's value counts as inherited and takes the
            // new style's value. Example: old style Font A, new style Font B. A control still on A
            // switches to B, while one the user set to C keeps C.
            if (this.BorderStyle == this._previousStyle.BorderStyle)
                this.ResetBorderStyle();

            if (this.ErrorMessage == this._previousStyle.ErrorMessage)
                this.ResetErrorMessage();

            if (this.FlatBorderColor == this._previousStyle.FlatBorderColor)
                this.ResetFlatBorderColor();

            if (this.Font == this._previousStyle.Font)
                this.ResetFont();

            if (this.IsValid == this._previousStyle.IsValid)
                this.ResetIsValid();

            if (this.LabelBackGroundColor == this._previousStyle.LabelBackGroundColor)
                this.ResetLabelBackGroundColor();

            if (this.UseCompatibleTextRendering == this._previousStyle.UseCompatibleTextRendering)
                this.ResetUseCompatibleTextRendering();

         
            // Recording the new style stops OnPaint from re-applying it on every paint.
            _previousStyle = this.Style;
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            // Only the first binding found is written, in this order: SelectedValue,
            // SelectedIndex, SelectedItem. WriteValue pushes the selection to the data source
            // before listeners of the event run.
            if (this.DataBindings["SelectedValue"] != null)
            {
                this.DataBindings["SelectedValue"].WriteValue();
            }
            else if (this.DataBindings["SelectedIndex"] != null)
            {
                this.DataBindings["SelectedIndex"].WriteValue();
            }
            else if (this.DataBindings["SelectedItem"] != null)
            {
                this.DataBindings["SelectedItem"].WriteValue();
            }

            base.OnSelectedValueChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Style changes are picked up lazily, at the next paint rather than when the style is
            // swapped.
            if (this._previousStyle != this.Style)
                this.ApplyCurrentStyle();

            if (this.SelectedItem != null)
            {
                // With no image, by object or by index, the text box is moved to x = 3. The Left
                // check avoids moving it on every paint.
                if (this.SelectedItem.Image == null && this.SelectedItem.ImageIndex < 0 && this.TextBox != null && this.TextBox.Left != 3)
                {
                    this.TextBox.Left = 3;
                }
            }

            // The base draws everything unless the FixedSingle border is used and the
            // RalbenexButton style turns Janus visual styles off. The RalbenexButton flag also
            // decides this for the combo box.
            if ((StyleManager.Style.RalbenexButton.UseJanusVisualStyles) || this.BorderStyle != Janus.Windows.UI.BorderStyle.FixedSingle)
            {
                base.OnPaint(e);
            }
            else
            {
                Graphics g = e.Graphics;
                Rectangle buttonRect = GetButtonRectangle();

                // Excluding the button area keeps the base paint out of it, so the custom button
                // is not overdrawn. ResetClip restores the full area for the button drawing.
                g.ExcludeClip(buttonRect);
                base.OnPaint(e);
                g.ResetClip();

                // Shrinking by one pixel, then by one more in width and height, keeps the outline
                // inside the area. DrawRectangle covers Width+1 by Height+1 pixels.
                buttonRect.Inflate(-1, -1);
                buttonRect.Width -= 1;
                buttonRect.Height -= 1;
                PaintComboButton(g, buttonRect);
            }
        }

        private void PaintComboButton(Graphics g, Rectangle rectButton)
        {
            // Blends white toward the border color by different amounts: 50 at rest, 25 when
            // dropped down (drawn flat), and 66 when hot (drawn as a gradient from white).
            Color buttonColor = ControlTools.ShadePixels(Color.White, FlatBorderColor, 50);
            
            if (DroppedDown)
            {
                buttonColor = ControlTools.ShadePixels(Color.White, FlatBorderColor, 25);
                using (Brush b = new SolidBrush(buttonColor))
                {
                    g.FillRectangle(b, rectButton);
                }
            }
            else if (this._isHot)
            {
                buttonColor = ControlTools.ShadePixels(Color.White, FlatBorderColor, 66);
                ControlTools.DrawGradientEx(g, rectButton, Color.White, buttonColor);
            }
            else
            {
                ControlTools.DrawGradientEx(g, rectButton, Color.White, buttonColor);
            }


            using (Pen p = new Pen(this.ForeColor))
            {
                // The arrow is drawn in ForeColor and the frame in FlatBorderColor, so both follow
                // the control's colors.
                ControlTools.DrawHeaderArrow(g, rectButton, SortOrder.Descending, p, 5, true);
            }
            using (Pen p = new Pen(FlatBorderColor))
            {
                g.DrawRectangle(p, rectButton);
            }
        }

        private Rectangle GetButtonRectangle()
        {
            Rectangle rect2 = base.ClientRectangle;
            rect2.Inflate(-1, -1);
            // Takes the right-most scrollbar-width strip inside a one-pixel margin. Example: a
            // 100x21 client area becomes (1,1,98,19). With a width of 17, that gives X = 99 − 17 =
            // 82 and Width = 17.
            rect2.X = (rect2.Right - SystemInformation.VerticalScrollBarWidth);
            rect2.Width = SystemInformation.VerticalScrollBarWidth;
            return rect2;
        }

        protected override void OnMouseMove(MouseEventArgs me)
        {
            base.OnMouseMove(me);
            // In Combo style only the button area reacts to hover. Otherwise the whole control
            // counts as hot once the mouse moves over it.
            if (this.ComboStyle == ComboStyle.Combo)
            {
                if (this.GetButtonRectangle().Contains(me.Location))
                {
                    // Invalidate runs only when the flag flips, so moving within one region
                    // triggers no repaint.
                    if (!this._isHot)
                    {
                        this._isHot = true;
                        base.Invalidate();
                        return;
                    }
                }
                else if (this._isHot)
                {
                    this._isHot = false;
                    base.Invalidate();
                    return;
                }
            }
            else if (!this._isHot)
            {
                this._isHot = true;
                base.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clears hover when the pointer leaves, so the button returns to its resting look.
            if (this._isHot)
            {
                this._isHot = false;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Fonction permettant de selectionner l'ensemble du texte contenu dans le controle
        /// </summary>
        public void SelectAll()
        {
            // Widens the text box to the whole control, then lets the base resize logic lay it out
            // again, before the text is selected.
            this.TextBox.Width = this.Width;
            base.OnResize(new EventArgs());
            this.TextBox.SelectAll();
        }
        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu and both visual style managers, so disposing it
            // releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.visualStyleManagerForComboBox = new Janus.Windows.Common.VisualStyleManager(this.components);

            this.SuspendLayout();
            // 
            // SchemeDefault
            // 
            Janus.Windows.Common.JanusColorScheme WindowColor = new
         Janus.Windows.Common.JanusColorScheme();



            WindowColor.ActiveCaptionColor = System.Drawing.Color.FromArgb(((System.Byte)
               (126)), ((System.Byte)(126)), ((System.Byte)(126)));
            WindowColor.ActiveCaptionTextColor = System.Drawing.Color.White;
            WindowColor.ControlColor = System.Drawing.Color.FromArgb(((System.Byte)(192)),
               ((System.Byte)(192)), ((System.Byte)(192)));
            WindowColor.ControlDarkColor = System.Drawing.Color.FromArgb(((System.Byte)
               (126)), ((System.Byte)(126)), ((System.Byte)(126)));
            WindowColor.ControlTextColor = System.Drawing.Color.Black;
            WindowColor.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)
               (192)), ((System.Byte)(192)), ((System.Byte)(192)));
            WindowColor.GrayTextColor = System.Drawing.Color.FromArgb(((System.Byte)
               (126)), ((System.Byte)(126)), ((System.Byte)(126)));
            WindowColor.HighlightColor = System.Drawing.Color.FromArgb(((System.Byte)(126)),
               ((System.Byte)(126)), ((System.Byte)(126)));
            WindowColor.HighlightTextColor = System.Drawing.Color.White;
            WindowColor.InfoColor = System.Drawing.Color.White;
            WindowColor.InfoTextColor = System.Drawing.Color.Black;
            WindowColor.MenuColor = System.Drawing.Color.White;
            WindowColor.MenuTextColor = System.Drawing.Color.Black;
            WindowColor.Name = "Scheme0";
            WindowColor.UseThemes = false;
            WindowColor.VisualStyle = Janus.Windows.Common.VisualStyle.Office2003;
            WindowColor.WindowColor = System.Drawing.Color.White;
            WindowColor.WindowTextColor = System.Drawing.Color.Black;

     

            Janus.Windows.Common.JanusColorScheme Scheme1 = new
         Janus.Windows.Common.JanusColorScheme();

            Scheme1.ActiveCaptionColor = System.Drawing.Color.FromArgb(((System.Byte)126),
              ((System.Byte)126), ((System.Byte)126));
            Scheme1.ActiveCaptionTextColor = System.Drawing.Color.White;
            Scheme1.ControlColor = System.Drawing.Color.White;
            Scheme1.ControlDarkColor = System.Drawing.Color.FromArgb(((System.Byte)255),
               ((System.Byte)192), ((System.Byte)255));
            Scheme1.ControlTextColor = System.Drawing.Color.FromArgb(((System.Byte)192),
               ((System.Byte)255), ((System.Byte)255));
            Scheme1.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)192),
               ((System.Byte)192), ((System.Byte)192));
            Scheme1.GrayTextColor = System.Drawing.Color.FromArgb(((System.Byte)126),
               ((System.Byte)126), ((System.Byte)126));
            Scheme1.HighlightColor = System.Drawing.Color.FromArgb(((System.Byte)126),
               ((System.Byte)126), ((System.Byte)126));
            Scheme1.HighlightTextColor = System.Drawing.Color.White;
            Scheme1.InfoColor = System.Drawing.Color.White;
            Scheme1.InfoTextColor = System.Drawing.Color.Black;
            Scheme1.MenuColor = System.Drawing.Color.White;
            Scheme1.MenuTextColor = System.Drawing.Color.Black;
            Scheme1.Name = "SchemeLabel";
            Scheme1.UseThemes = false;
            Scheme1.VisualStyle = Janus.Windows.Common.VisualStyle.Office2003;
            Scheme1.WindowColor = System.Drawing.Color.White;
            Scheme1.WindowTextColor = System.Drawing.Color.Black;

            //
            // visualStyleManagerForComboBox
            // 
            this.visualStyleManagerForComboBox.ColorSchemes.Add(WindowColor);
            this.visualStyleManagerForComboBox.ColorSchemes.Add(Scheme1);
            this.visualStyleManagerForComboBox.DefaultColorScheme = "Scheme0";

            base.VisualStyleManager = visualStyleManagerForComboBox;


            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
