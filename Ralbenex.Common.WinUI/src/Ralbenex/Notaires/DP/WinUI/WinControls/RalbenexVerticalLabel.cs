/*
 * Draws text turned a quarter turn inside a narrow control, with nine alignment positions. When
 * Sens is Gauche the text reads bottom to top; otherwise it reads top to bottom. Each appearance
 * property starts from the shared RalbenexVerticalLabelStyle returned by Style, and the
 * ShouldSerialize/Reset pairs let the designer store only values that differ from it.
 * InitializeDefaultValues copies the style in at construction and records it, and
 * ApplyCurrentStyle later moves to a new style while keeping values the user changed. OnPaint
 * measures the text, rotates the drawing surface and may enlarge the control so the text fits.
 */
namespace Ralbenex.Notaires.DP.WinUI.WinControls
{
    using Ralbenex.Notaires.DP.WinUI.WinControls;
    using Ralbenex.Common.WinUI;
    using Ralbenex.Common.WinUI.Enumerations;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;


    public class RalbenexVerticalLabel : Control
    {
        #region Fields

        /// <summary>
        /// Style recorded at the last InitializeDefaultValues or ApplyCurrentStyle; a property
        /// still equal to its value here counts as not changed by the user.
        /// </summary>
        private RalbenexVerticalLabelStyle _previousStyle;
        /// <summary>
        /// Both colours are kept in these fields, and these properties do not call the base Control
        /// setters; OnPaint builds the text brush from ForeColor.
        /// </summary>
        private Color _backColor;
        private Color _foreColor;

        private Container components = new Container();
        /// <summary>
        /// Backing store for the overridden Text. The base Text setter is not called, and OnPaint
        /// draws from this field.
        /// </summary>
        private string _text;

        /// <summary>
        /// These initial values are replaced by the style's values in InitializeDefaultValues
        /// during construction.
        /// </summary>
        private DetailedTextAlignment _alignement = DetailedTextAlignment.CentreCentre;
        private TextDirection _sens = TextDirection.Gauche;

        #endregion

        #region "RalbenexVerticalLabel"

        /// <summary>
        /// Size and style values are applied only after CreateControl. InitializeDefaultValues and
        /// Style are virtual, so an override in a derived class runs here before that class's own
        /// constructor body.
        /// </summary>
        public RalbenexVerticalLabel()
        {
            this.CreateControl();
            this.InitializeComponent();
            this.InitializeDefaultValues();
        }
        
        #endregion 


        #region Design proprerties

        /// <summary>
        /// Alignement du texte dans son conteneur.
        /// </summary>
        [Category("Appearance")]
        [Description("Alignement du texte dans son conteneur.")]
        public DetailedTextAlignment Alignement
        {
            get { return this._alignement; }
            set
            {
                this._alignement = value;
                this.Invalidate(); 
            }
        }

        /// <summary>
        /// Serialization pair repeated for each appearance property: the value is written only when
        /// it differs from the current style. ResetAlignement copies the style value back, which
        /// also repaints through the setter.
        /// </summary>
        private bool ShouldSerializeAlignement()
        {
            return !this.Alignement.Equals(this.Style.Alignement);
        }

        public void ResetAlignement()
        {
            this.Alignement = this.Style.Alignement;
        }

        #endregion

        #region Overridden Properties

        /// <summary>
        /// Couleur de fond du contrôle. 
        /// </summary>
        [Category("Appearance")]
        [Description("Couleur de fond du contrôle.")]
        public override Color BackColor
        {
            // Unlike Alignement and Sens, setting a colour does not invalidate, so the new colour
            // shows at the next repaint.
            get { return this._backColor; }
            set { this._backColor = value; }
        }

        private bool ShouldSerializeBackColor()
        {
            return this.BackColor != this.Style.BackColor;
        }

        public override void ResetBackColor()
        {
            this.BackColor = this.Style.BackColor;
        }

        /// <summary>
        /// Obtient ou définit la police de caractères.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la police de caractères.")]
        public virtual new Font Font
        {
            // Hides the base Font but still stores it in the base Control, and is virtual so
            // derived labels can replace it.
            get { return base.Font; }
            set { base.Font = value; }
        }

        private bool ShouldSerializeFont()
        {
            // Font.Equals compares by value, so a separate instance with the same family, size and
            // style is not serialized.
            return !this.Font.Equals(this.Style.Font);
        }

        public virtual void ResetFont()
        {
            this.Font = this.Style.Font;
        }


        /// <summary>
        /// Couleur du texte.
        /// </summary>
        [Category("Appearance")]
        [Description("Couleur du texte.")]
        public override Color ForeColor
        {
            get { return this._foreColor; }
            set { this._foreColor = value; }
        }

        private bool ShouldSerializeForeColor()
        {
            return this.ForeColor != this.Style.ForeColor;
        }

        public override void ResetForeColor()
        {
            this.ForeColor = this.Style.ForeColor;
        }

        /// <summary>
        /// Sens de lecture du texte: sur la droite ou sur la gauche.
        /// </summary>
        [Category("Appearance")]
        [Description("Sens de lecture du texte: sur la droite ou sur la gauche.")]
		public TextDirection Sens
        {
            get { return this._sens; }
            set
            {
                this._sens = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeSens()
        {
            return !this.Sens.Equals(this.Style.Sens);
        }

        public void ResetSens()
        {
            this.Sens = this.Style.Sens;
        }
        #endregion

        #region Style

        /// <summary>
        /// Obtient le style RalbenexVerticalLabelStyle à utiliser pour l'instance.
        /// </summary>
        protected virtual RalbenexVerticalLabelStyle Style
        {
            // Read from the shared StyleManager on each access, so the label follows whatever
            // style object is current there; derived classes can return another style.
            get { return StyleManager.Style.RalbenexVerticalLabel; }
        }

        #endregion


        [Category("VerticalLabel"),
         Description("Text.")]
        public override string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Default size is 24 wide by 100 high, a tall strip for vertical text; OnPaint may enlarge
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.Size = new System.Drawing.Size(24, 100);
        }

        private void VerticalTextBox_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        #region Default Values

        /// <summary>
        /// Records the style before the resets so ApplyCurrentStyle has a baseline; each Reset call
        /// here copies one value from the style.
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            this._previousStyle = this.Style;
            this.ResetAlignement();
            this.ResetBackColor();
            this.ResetFont();
            this.ResetForeColor();
            this.ResetSens();
        }

        /// <summary>
        /// Keeps user changes while moving to the current style: each property still equal to the
        /// previous style's value takes the new style's value, and the others stay. Example:
        /// previous ForeColor Black and label still Black, so a new style with Navy turns it Navy,
        /// but a label set to Red stays Red. The font test uses ==, which for Font compares
        /// references.
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            if (this.Alignement == this._previousStyle.Alignement)
                this.ResetAlignement();
            if (this.BackColor == this._previousStyle.BackColor)
                this.ResetBackColor();
            if (this.Font == this._previousStyle.Font)
                this.ResetFont();
            if (this.ForeColor == this._previousStyle.ForeColor)
                this.ResetForeColor();
            if (this.Sens == this._previousStyle.Sens)
                this.ResetSens();
            this._previousStyle = this.Style;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Paints in three steps. It measures the unrotated text, then rotates the Graphics so the
        /// text's x axis runs along the control's height, then places the string in that rotated
        /// space according to the alignment.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Color white = new Color();
            Pen pen = new Pen(white, 0);
            SolidBrush brushWhite = new SolidBrush(white);
            SolidBrush brushCrayon = new SolidBrush(this.ForeColor);

            SizeF tailleTexteEcran = new SizeF();
            base.OnPaint(e);

            if (this.Text != null) this.Text.Trim();

            // In rotated space the measured Width is the text's length along the control's height,
            // and its Height is the thickness across the control's width.
            tailleTexteEcran = e.Graphics.MeasureString(this.Text, this.Font);

            float Width = this.Size.Width;
            float Height = this.Size.Height;

            e.Graphics.DrawRectangle(pen, 0, 0, Width, Height);
            e.Graphics.FillRectangle(brushWhite, 0, 0, Width, Height);

            float height = 0;
            float width = 0;

            // Gauche moves the origin to the bottom-left corner (the local named width holds
            // Height) and rotates 270 degrees. Text x then runs upward and text y runs rightward,
            // so the string reads bottom to top.
            if (this._sens == TextDirection.Gauche)
            {
                width = Height;
                e.Graphics.TranslateTransform(height, width);
                e.Graphics.RotateTransform(270f);
            }
            else
            {
                // Otherwise the origin moves to the top-right corner and the rotation is 450
                // degrees, which is a 90-degree turn. Text x then runs downward and text y runs
                // leftward, so the string reads top to bottom.
                width = Width;
                e.Graphics.TranslateTransform(width, height);
                e.Graphics.RotateTransform(450f);
            }

            // The control is enlarged to the measured size, truncated to int, if the text is
            // longer than the control is tall or thicker than it is wide. For example, a
            // 130.6-long text in a 100-high label sets Height to 130.
            if (Height < tailleTexteEcran.Width)
                this.Height = (int)tailleTexteEcran.Width;
            if (Width < tailleTexteEcran.Height)
                this.Width = (int)tailleTexteEcran.Height;

            // Re-read so the placement below uses the possibly enlarged size.
            Width = this.Size.Width;
            Height = this.Size.Height;

            if (this._sens == TextDirection.Gauche)
            {
                // Positions are given as (along, across): along runs up from the bottom, across
                // runs right from the left edge. Example: a 24x100 label with 60x15 text gives
                // along (100-60)/2 = 20 and across (24-15)/2 = 4.5. Bas cases start at 1 along,
                // and Haut cases end at the top. Gauche uses 1 across, and Droit ends at the right
                // edge.
                switch (this._alignement)
                {
                    case DetailedTextAlignment.CentreCentre:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, (Height - tailleTexteEcran.Width) / 2,
                                              (Width - tailleTexteEcran.Height) / 2);
                        break;
                    case DetailedTextAlignment.CentreGauche:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, (Height - tailleTexteEcran.Width) / 2, 1);
                        break;
                    case DetailedTextAlignment.CentreDroit:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, (Height - tailleTexteEcran.Width) / 2,
                                              (Width - tailleTexteEcran.Height));
                        break;
                    case DetailedTextAlignment.BasGauche:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, 1, 1);
                        break;
                    case DetailedTextAlignment.BasDroit:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, 1, (Width - tailleTexteEcran.Height));
                        break;
                    case DetailedTextAlignment.BasCentre:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, 1, (Width - tailleTexteEcran.Height) / 2);
                        break;
                    case DetailedTextAlignment.HautDroit:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, Height - tailleTexteEcran.Width,
                                              (Width - tailleTexteEcran.Height));
                        break;
                    case DetailedTextAlignment.HautGauche:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, Height - tailleTexteEcran.Width, 1);
                        break;
                    case DetailedTextAlignment.HautCentre:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, Height - tailleTexteEcran.Width,
                                              (Width - tailleTexteEcran.Height) / 2);
                        break;
                    // Any other alignment value is centred.
                    default:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, (Height - tailleTexteEcran.Width) / 2,
                                              (Width - tailleTexteEcran.Height) / 2);
                        break;
                }
            }
            else
            {
                // Mirror mapping for top-to-bottom text: along runs down from the top and across
                // runs left from the right edge. Haut cases therefore use 1 along, and Bas cases
                // end at the bottom. Droit uses 1 across, and Gauche ends at the left edge.
                switch (this._alignement)
                {
                    case DetailedTextAlignment.CentreCentre:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, (Height - tailleTexteEcran.Width) / 2,
                                              (Width - tailleTexteEcran.Height) / 2);
                        break;
                    case DetailedTextAlignment.CentreDroit:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, (Height - tailleTexteEcran.Width) / 2,
                                              1);
                        break;
                    case DetailedTextAlignment.CentreGauche:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, (Height - tailleTexteEcran.Width) / 2,
                                              (Width - tailleTexteEcran.Height));
                        break;
                    case DetailedTextAlignment.HautDroit:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, 1, 1);
                        break;
                    case DetailedTextAlignment.HautGauche:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, 1, (Width - tailleTexteEcran.Height));
                        break;
                    case DetailedTextAlignment.HautCentre:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, 1, (Width - tailleTexteEcran.Height) / 2);
                        break;
                    case DetailedTextAlignment.BasGauche:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, Height - tailleTexteEcran.Width,
                                              (Width - tailleTexteEcran.Height));
                        break;
                    case DetailedTextAlignment.BasDroit:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, Height - tailleTexteEcran.Width, 1);
                        break;
                    case DetailedTextAlignment.BasCentre:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, Height - tailleTexteEcran.Width,
                                              (Width - tailleTexteEcran.Height) / 2);
                        break;
                    default:
                        e.Graphics.DrawString(this._text, this.Font, brushCrayon, (Height - tailleTexteEcran.Width) / 2,
                                              (Width - tailleTexteEcran.Height) / 2);
                        break;
                }
            }
        }
    }
}
