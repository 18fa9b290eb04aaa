/*
 * Numeric edit box that checks its value when focus leaves and shows the result through a state
 * that sets, in one step, the read-only flag, an icon, a tooltip and a colour scheme. Most
 * appearance properties are copied from a shared style object. On each paint the box compares that
 * style with the one it last recorded; if the style has changed, it moves over only the values
 * still equal to the old one. The built-in context menu wraps any menu a form assigns. Designer
 * serialization is driven by ShouldSerialize/Reset pairs that compare against the same style.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Ralbenex.Common.WinUI
{
   /// <summary>
   /// Setting State is the single entry point for Normal, Warning, Error and Readonly. The
   /// Validating handler below sets it, and so may callers.
   /// </summary>
   [Designer(typeof (Design.RalbenexNumericTextBoxDesigner))]
   public class RalbenexNumericTextBox : NumericEditBox
   {
      private GlowManager _glowManager;
      private TextBoxContextMenuStrip _menu;
      private ContextMenuStrip _menuStrip;
      /// <summary>
      /// The style the current property values were copied from. It is compared by reference
      /// against Style to detect a swap.
      /// </summary>
      private RalbenexNumericTextBoxStyle _previousStyle;
      private RalbenexVisualStyleManager _visualStyleManager;
      private string _errorMessage;
      private bool _hasMaxValue;
      private bool _hasMinValue;
      /// <summary>
      /// Must stay equal to the DefaultValue on MaxValue, so that the designer treats an untouched
      /// box as default and does not save it.
      /// </summary>
      private double _maxValue = 9.9999999999E+08;
      private double _minValue;
      private bool _obligatoire;
      /// <summary>
      /// Written by the State setter and also by the State getter, which forces Readonly while
      /// ReadOnly is true.
      /// </summary>
      private Ralbenex.Common.WinUI.Enumerations.ControlState _state;
      private string _warningMessage;
      private IContainer components;
      /// <summary>
      /// Created with components as its container, so disposing components also disposes it.
      /// </summary>
      private VisualStyleManager visualStyleManagerForNumericTextBox;

      public RalbenexNumericTextBox()
      {
         this._glowManager = GlowManager.CreateGlowManager(this);
         // Creates components, so it must run before the menu is added to components below.
         this.InitializeComponent();
         // Copies each style-backed property from the current style and records that style in
         // _previousStyle.
         this.InitializeDefaultValues();
         // Setting 1 and then 0 makes the value a real change, so the box shows 0 rather than
         // staying blank.
         this.Value = 1;
         this.Value = 0;
         this._visualStyleManager = new RalbenexVisualStyleManager();
         this.VisualStyleManager = this._visualStyleManager;
         // Validation runs only when the framework raises Validating, so state changes from the
         // range and required checks happen on leaving the box, not while typing.
         this.Validating += this.NumericTextBox_Validating;
         // The built-in menu stays the control's menu; a menu assigned through ContextMenuStrip is
         // shown inside it as custom content.
         this._menu = new TextBoxContextMenuStrip(this.EditControl);
         // Added to components so it is disposed with the control.
         this.components.Add(this._menu);
         // Assigned through base so the override below, which would store the built-in menu as its
         // own custom content, is bypassed.
         base.ContextMenuStrip = this._menu;
      }

      [DefaultValue(null)]
      public override ContextMenuStrip ContextMenuStrip
      {
         get
         {
            // Returns only the form-supplied menu. It is null until one is assigned, even though
            // the built-in menu is what the control shows.
            return this._menuStrip;
         }
         set
         {
            // Reassigning the same menu is ignored to avoid resetting the custom content.
            if (!ReferenceEquals(this._menuStrip, value))
            {
               this._menuStrip = value;
               this._menu.CustomContextMenuContent = this._menuStrip;
            }
         }
      }

      private bool ShouldSerializeContextMenuStrip()
      {
         // The built-in menu is never saved, only a menu the form supplies.
         return ((this._menuStrip != null) && !ReferenceEquals(this._menuStrip, this._menu));
      }

      [Category("Appearance"), Description("Obtient ou définit le style de la bordure.")]
      public Janus.Windows.GridEX.BorderStyle BorderStyle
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
      /// WinForms finds the ShouldSerialize and Reset pairs by name. A value is saved only when it
      /// differs from the style, and Reset restores the style's value.
      /// </summary>
      private bool ShouldSerializeBorderStyle()
      {
         return (this.BorderStyle != this.Style.BorderStyle);
      }

      /// <summary>
      /// Also called by InitializeDefaultValues and, when the value still matches the old style, by
      /// ApplyCurrentStyle.
      /// </summary>
      public void ResetBorderStyle()
      {
         this.BorderStyle = this.Style.BorderStyle;
      }
      /// <summary>
      /// State sets this to the name of a ControlState value, which must match a colour scheme name
      /// in the visual style manager.
      /// </summary>
      [DefaultValue("Normal"), Category("Appearance"),
      Description("Obtient ou définit la propriété ColorScheme.")]
      public string ColorScheme
      {
         get
         {
            return base.ColorScheme;
         }
         set
         {
            base.ColorScheme = value;
         }
      }

      [Category("Ralbenex"),
      Description(
          "Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).")]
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

      /// <summary>
      /// String comparison by value, so null and an empty string count as different and an empty
      /// message set by State is saved.
      /// </summary>
      private bool ShouldSerializeErrorMessage()
      {
         return (this.ErrorMessage != this.Style.ErrorMessage);
      }

      public void ResetErrorMessage()
      {
         this.ErrorMessage = this.Style.ErrorMessage;
      }

      [Category("Appearance"), Description("Obtient ou définit la couleur des bordures plates.")]
      public Color FlatBorderColor
      {
         get
         {
            return base.FlatBorderColor;
         }
         set
         {
            base.FlatBorderColor = value;
         }
      }

      private bool ShouldSerializeFlatBorderColor()
      {
         return (this.FlatBorderColor != this.Style.FlatBorderColor);
      }

      public void ResetFlatBorderColor()
      {
         this.FlatBorderColor = this.Style.FlatBorderColor;
      }

      [Description("Obtient ou définit la police de caractères."), Category("Appearance")]
      public override Font Font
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
         // Compared by reference, so an equal but separate Font object is still saved.
         return !ReferenceEquals(this.Font, this.Style.Font);
      }

      public override void ResetFont()
      {
         this.Font = this.Style.Font;
      }

      /// <summary>
      /// Read only by the Validating handler. Values outside the range can still be typed and stay
      /// until focus leaves.
      /// </summary>
      [Category("Behaviour"),
      Description("Activation du controle sur la valeur maximale."), DefaultValue(false)]
      public bool HasMaxValue
      {
         get
         {
            return this._hasMaxValue;
         }
         set
         {
            this._hasMaxValue = value;
         }
      }

      [Description("Activation du controle sur la valeur minimale."), DefaultValue(false),
      Category("Behaviour")]
      public bool HasMinValue
      {
         get
         {
            return this._hasMinValue;
         }
         set
         {
            this._hasMinValue = value;
         }
      }
      [Description("Obtient ou définit la propriété ImageHorizontalAlignment."),
      Category("Appearance")]
      public ImageHorizontalAlignment ImageHorizontalAlignment
      {
         get
         {
            return base.ImageHorizontalAlignment;
         }
         set
         {
            base.ImageHorizontalAlignment = value;
         }
      }

      private bool ShouldSerializeImageHorizontalAlignment()
      {
         return (this.ImageHorizontalAlignment != this.Style.ImageHorizontalAlignment);
      }

      public void ResetImageHorizontalAlignment()
      {
         this.ImageHorizontalAlignment = this.Style.ImageHorizontalAlignment;
      }

      /// <summary>
      /// The check is strict. With MaxValue 100, a value of 100 passes and 100.5 fails.
      /// </summary>
      [Description("Valeur maximale autoriseé (si HasMaxValue = true)."), Category("Behaviour"),
      DefaultValue(9.9999999999E+08)]
      public double MaxValue
      {
         get
         {
            return this._maxValue;
         }
         set
         {
            this._maxValue = value;
         }
      }

      /// <summary>
      /// With HasMinValue true and the default 0.0, a value of -1 fails because -1 &lt; 0, while 0
      /// passes.
      /// </summary>
      [Description("Valeur minimale autoriseé (si HasMinValue = true)."), DefaultValue(0.0),
      Category("Behaviour")]
      public double MinValue
      {
         get
         {
            return this._minValue;
         }
         set
         {
            this._minValue = value;
         }
      }

      /// <summary>
      /// The required check looks at Text length, not at Value.
      /// </summary>
      [Category("Behaviour"),
      Description(
          "Obtient ou définit si le champ est obligatoire, la validation du contrôle vérifiera la présence d'un texte.")]
      public bool Obligatoire
      {
         get
         {
            return this._obligatoire;
         }
         set
         {
            this._obligatoire = value;
         }
      }

      private bool ShouldSerializeObligatoire()
      {
         return (this.Obligatoire != this.Style.Obligatoire);
      }

      public void ResetObligatoire()
      {
         this.Obligatoire = this.Style.Obligatoire;
      }

      [Category("Ralbenex"),
      Description("Obtient ou définit l'état du contrôle : Normal, Warning, Error ou Readonly")]
      public Ralbenex.Common.WinUI.Enumerations.ControlState State
      {
         get
         {
            // A read-only box always reports Readonly, even if State was set otherwise, and the
            // getter stores that.
            if (this.ReadOnly && (this._state != Ralbenex.Common.WinUI.Enumerations.ControlState.Readonly))
            {
               this._state = Ralbenex.Common.WinUI.Enumerations.ControlState.Readonly;
            }
            return this._state;
         }
         set
         {
            try
            {
               // Stored before the switch. A value outside the four cases is kept in _state but
               // changes nothing else.
               this._state = value;
               switch (this._state)
               {
                  case Ralbenex.Common.WinUI.Enumerations.ControlState.Normal:
                     // Each non-Readonly case clears ReadOnly, so setting Warning or Error on a
                     // read-only box makes it editable again.
                     this.ReadOnly = false;
                     this.Image = null;
                     RalbenexInfoBulle.SetToolTip(this, "");
                     // Leaving Normal or Readonly clears both messages, so set ErrorMessage or
                     // WarningMessage again before switching back to Error or Warning.
                     this.ErrorMessage = "";
                     this.WarningMessage = "";
                     // ColorScheme is set last in each case, after the image and tooltip are in
                     // place.
                     this.ColorScheme = Ralbenex.Common.WinUI.Enumerations.ControlState.Normal.ToString();
                     return;

                  case Ralbenex.Common.WinUI.Enumerations.ControlState.Warning:
                     this.ReadOnly = false;
                     this.Image = Ralbenex.Common.WinUI.Properties.Resources.warning;
                     // The tooltip takes the message current at this moment; set WarningMessage
                     // before State.
                     RalbenexInfoBulle.SetToolTip(this, this.WarningMessage);
                     this.ColorScheme = Ralbenex.Common.WinUI.Enumerations.ControlState.Warning.ToString();
                     return;

                  case Ralbenex.Common.WinUI.Enumerations.ControlState.Error:
                     this.ReadOnly = false;
                     this.Image = Ralbenex.Common.WinUI.Properties.Resources.Error;
                     // Same rule: ErrorMessage must be set before State becomes Error.
                     RalbenexInfoBulle.SetToolTip(this, this.ErrorMessage);
                     this.ColorScheme = Ralbenex.Common.WinUI.Enumerations.ControlState.Error.ToString();
                     return;

                  case Ralbenex.Common.WinUI.Enumerations.ControlState.Readonly:
                     // From here on the getter reports Readonly until State is set to another
                     // value, which also clears ReadOnly.
                     this.ReadOnly = true;
                     this.Image = null;
                     RalbenexInfoBulle.SetToolTip(this, "");
                     this.ErrorMessage = "";
                     this.WarningMessage = "";
                     this.ColorScheme = Ralbenex.Common.WinUI.Enumerations.ControlState.Readonly.ToString();
                     return;
               }
            }
            catch (Exception exception)
            {
               throw exception;
            }
         }
      }

      /// <summary>
      /// Read on every access and never cached. OnPaint relies on this to notice a swapped global
      /// style.
      /// </summary>
      protected virtual RalbenexNumericTextBoxStyle Style
      {
         get
         {
            return StyleManager.Style.NumericTextBox;
         }
      }
      [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering."), Category("Appearence")]
      public bool UseCompatibleTextRendering
      {
         get
         {
            return base.UseCompatibleTextRendering;
         }
         set
         {
            base.UseCompatibleTextRendering = value;
         }
      }

      /// <summary>
      /// Compared by value because the property is a bool.
      /// </summary>
      private bool ShouldSerializeUseCompatibleTextRendering()
      {
         return (this.UseCompatibleTextRendering != this.Style.UseCompatibleTextRendering);
      }

      public void ResetUseCompatibleTextRendering()
      {
         this.UseCompatibleTextRendering = this.Style.UseCompatibleTextRendering;
      }

      [Category("Ralbenex"),
      Description(
          "Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).")]
      public string WarningMessage
      {
         get
         {
            return this._warningMessage;
         }
         set
         {
            this._warningMessage = value;
         }
      }

      private bool ShouldSerializeWarningMessage()
      {
         return (this.WarningMessage != this.Style.WarningMessage);
      }

      public void ResetWarningMessage()
      {
         this.WarningMessage = this.Style.WarningMessage;
      }

      /// <summary>
      /// A style swap reaches the box only once it repaints, so a hidden box keeps the old values
      /// until then.
      /// </summary>
      protected override void OnPaint(PaintEventArgs e)
      {
         // The global style may be swapped at run time; the check runs on the next paint, not at
         // the moment of the change.
         if (!ReferenceEquals(this._previousStyle, this.Style))
         {
            this.ApplyCurrentStyle();
         }
         base.OnPaint(e);
      }

      protected virtual void InitializeDefaultValues()
      {
         // Recorded first so ApplyCurrentStyle can tell which values still match the style they
         // were taken from.
         this._previousStyle = this.Style;
         // The order does not matter here, because each Reset copies one independent property from
         // Style.
         this.ResetBorderStyle();
         this.ResetErrorMessage();
         this.ResetFlatBorderColor();
         this.ResetFont();
         this.ResetImageHorizontalAlignment();
         this.ResetObligatoire();
         this.ResetUseCompatibleTextRendering();
         this.ResetWarningMessage();
      }

      /// <summary>
      /// Only properties still equal to the previous style are moved to the new style; values set
      /// on this control are kept.
      /// </summary>
      protected virtual void ApplyCurrentStyle()
      {
         // If the old style's border was A and the new one is B, a box still showing A moves to B.
         // A box set to some other value C keeps C.
         if (this.BorderStyle == this._previousStyle.BorderStyle)
         {
            this.ResetBorderStyle();
         }
         // Messages compare by string value, unlike Font. A message typed to equal the old style's
         // text is therefore treated as not customised.
         if (this.ErrorMessage == this._previousStyle.ErrorMessage)
         {
            this.ResetErrorMessage();
         }
         if (this.FlatBorderColor == this._previousStyle.FlatBorderColor)
         {
            this.ResetFlatBorderColor();
         }
         // Font uses reference identity, as in ShouldSerializeFont, so a copied font counts as
         // customised.
         if (ReferenceEquals(this.Font, this._previousStyle.Font))
         {
            this.ResetFont();
         }
         if (this.ImageHorizontalAlignment == this._previousStyle.ImageHorizontalAlignment)
         {
            this.ResetImageHorizontalAlignment();
         }
         // A bool that was set on purpose to the old style's value cannot be told apart from one
         // never set. If the old style is false and the new one true, both become true.
         if (this.Obligatoire == this._previousStyle.Obligatoire)
         {
            this.ResetObligatoire();
         }
         if (this.UseCompatibleTextRendering == this._previousStyle.UseCompatibleTextRendering)
         {
            this.ResetUseCompatibleTextRendering();
         }
         if (this.WarningMessage == this._previousStyle.WarningMessage)
         {
            this.ResetWarningMessage();
         }
         // Must run last, after every comparison against the old style.
         this._previousStyle = this.Style;
      }

      /// <summary>
      /// The handler never sets e.Cancel. For the minimum and maximum errors it calls Focus to pull
      /// focus back, while a missing required value only marks the box.
      /// </summary>
      private void NumericTextBox_Validating(object sender, CancelEventArgs e)
      {
         try
         {
            // A read-only box is never checked and keeps its state.
            if (this.State != Ralbenex.Common.WinUI.Enumerations.ControlState.Readonly)
            {
               // Empty text is reported first, so minimum and maximum are checked only when there
               // is text.
               if (this._obligatoire && this.Text.Length.Equals(0))
               {
                  this.ErrorMessage = "Ce champ est obligatoire.";
                  this.State = Ralbenex.Common.WinUI.Enumerations.ControlState.Error;
               }
               else if (this.HasMinValue && (Convert.ToDouble(this.Value) < this.MinValue))
               {
                  // The number is formatted in the current culture, so a minimum of 0.5 appears as
                  // "0,5" under fr-FR.
                  this.ErrorMessage = "La valeur ne doit pas être inférieure à " + this.MinValue.ToString();
                  this.State = Ralbenex.Common.WinUI.Enumerations.ControlState.Error;
                  this.Focus();
               }
               else if (this.HasMaxValue && (Convert.ToDouble(this.Value) > this.MaxValue))
               {
                  this.ErrorMessage = "La valeur ne doit pas être supérieure à " + this.MaxValue.ToString();
                  this.State = Ralbenex.Common.WinUI.Enumerations.ControlState.Error;
                  this.Focus();
               }
               else if (this.State != Ralbenex.Common.WinUI.Enumerations.ControlState.Normal)
               {
                  this.State = Ralbenex.Common.WinUI.Enumerations.ControlState.Normal;
               }
            }
         }
         catch (Exception exception)
         {
            throw exception;
         }
      }

      protected override void OnKeyPress(KeyPressEventArgs e)
      {
			// A typed '.' becomes the first character of the current culture's decimal separator, e.g.
			// ',' under fr-FR, so the keypad point works in any culture.
			if (e.KeyChar == '.' && System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Length > 0)
			{
				e.KeyChar = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
			}
			base.OnKeyPress(e);
      }

      protected override void Dispose(bool disposing)
      {
         // Nulled after disposal so a second Dispose does not dispose it again.
         if (disposing && (this._visualStyleManager != null))
         {
            this._visualStyleManager.Dispose();
            this._visualStyleManager = null;
         }
         // components holds the built-in menu and visualStyleManagerForNumericTextBox, so both are
         // disposed here.
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds two colour schemes with identical colours, named "Scheme0" and "SchemeLabel", and
      /// adds them to visualStyleManagerForNumericTextBox. The constructor assigns a different
      /// manager to VisualStyleManager.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         Janus.Windows.Common.JanusColorScheme janusColorScheme1 = new Janus.Windows.Common.JanusColorScheme();
         Janus.Windows.Common.JanusColorScheme janusColorScheme2 = new Janus.Windows.Common.JanusColorScheme();
         this.visualStyleManagerForNumericTextBox = new Janus.Windows.Common.VisualStyleManager(this.components);
         this.SuspendLayout();
         janusColorScheme1.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
         janusColorScheme1.ActiveCaptionTextColor = System.Drawing.Color.White;
         janusColorScheme1.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
         janusColorScheme1.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
         janusColorScheme1.ControlTextColor = System.Drawing.Color.Black;
         janusColorScheme1.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
         janusColorScheme1.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
         janusColorScheme1.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
         janusColorScheme1.HighlightTextColor = System.Drawing.Color.White;
         janusColorScheme1.InfoColor = System.Drawing.Color.White;
         janusColorScheme1.InfoTextColor = System.Drawing.Color.Black;
         janusColorScheme1.MenuColor = System.Drawing.Color.White;
         janusColorScheme1.MenuTextColor = System.Drawing.Color.Black;
         janusColorScheme1.Name = "Scheme0";
         janusColorScheme1.UseThemes = false;
         janusColorScheme1.VisualStyle = Janus.Windows.Common.VisualStyle.Office2003;
         janusColorScheme1.WindowColor = System.Drawing.Color.White;
         janusColorScheme1.WindowTextColor = System.Drawing.Color.Black;
         janusColorScheme2.ActiveCaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
         janusColorScheme2.ActiveCaptionTextColor = System.Drawing.Color.White;
         janusColorScheme2.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
         janusColorScheme2.ControlDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
         janusColorScheme2.ControlTextColor = System.Drawing.Color.Black;
         janusColorScheme2.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
         janusColorScheme2.GrayTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
         janusColorScheme2.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
         janusColorScheme2.HighlightTextColor = System.Drawing.Color.White;
         janusColorScheme2.InfoColor = System.Drawing.Color.White;
         janusColorScheme2.InfoTextColor = System.Drawing.Color.Black;
         janusColorScheme2.MenuColor = System.Drawing.Color.White;
         janusColorScheme2.MenuTextColor = System.Drawing.Color.Black;
         janusColorScheme2.Name = "SchemeLabel";
         janusColorScheme2.UseThemes = false;
         janusColorScheme2.VisualStyle = Janus.Windows.Common.VisualStyle.Office2003;
         janusColorScheme2.WindowColor = System.Drawing.Color.White;
         janusColorScheme2.WindowTextColor = System.Drawing.Color.Black;
         this.visualStyleManagerForNumericTextBox.ColorSchemes.Add(janusColorScheme1);
         this.visualStyleManagerForNumericTextBox.ColorSchemes.Add(janusColorScheme2);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
