/*
 * A LinkLabel whose AutoSize, Font, LinkColor and UseCompatibleTextRendering default to the values
 * in StyleManager.Style.RalbenexLinkLabel. Each of these has a ShouldSerialize/Reset pair, so the
 * designer stores only values that differ from the style and Reset restores the style value. The
 * constructor records the current style object in _previousStyle. On each paint, OnPaint checks
 * whether the global style object was replaced; if so, ApplyCurrentStyle moves to the new style
 * only those properties that still equal the old style's values, so explicit overrides survive a
 * style swap.
 */
#region

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

#endregion

namespace Ralbenex.Common.WinUI
{
    public class RalbenexLinkLabel : LinkLabel
    {
        /// <summary>
        /// Style object whose values were last applied. It is compared by reference with the
        /// current Style to detect a swap, and its values are compared with the control's to tell
        /// inherited values from overrides.
        /// </summary>
        private RalbenexLinkLabelStyle _previousStyle;
        private IContainer components;
        #region --- RalbenexLabel ---

        public RalbenexLinkLabel()
        {
            // Builds components before the style defaults are applied.
            InitializeComponent();
            InitializeDefaultValues();
        }

        #region AutoSize
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Obtient ou définit la propriété de redimensionnement automatique.")]
        public new Boolean AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }
        private bool ShouldSerializeAutoSize()
        {
            return !(AutoSize == Style.AutoSize);
        }

        public void ResetAutoSize()
        {
            AutoSize = Style.AutoSize;
        }
        #endregion

        #region Font
        [Category("Appearance")]
        [Description("Obtient ou définit la police de caractère du lien.")]
        public new Font Font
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
            // Font defines no == operator, so this compares references. A font equal in value but
            // held as a different instance is still serialized.
            return !(Font == Style.Font);
        }

        public void ResetFont()
        {
            Font = Style.Font;
        }
        #endregion

        #region LinkColor
        [Description("Obtient ou définit la couleur du lien.")]
        [Category("Appearance")]
        public new Color LinkColor
        {
            get
            {
                return base.LinkColor;
            }
            set
            {
                base.LinkColor = value;
            }
        }
        private bool ShouldSerializeLinkColor()
        {
            return LinkColor != Style.LinkColor;
        }

        public void ResetLinkColor()
        {
            LinkColor = Style.LinkColor;
        }
        #endregion

        /// <summary>
        /// Read anew on every access, so a replaced global style is visible at the next paint.
        /// Subclasses can override it to point at another style block.
        /// </summary>
        protected virtual RalbenexLinkLabelStyle Style
        {
            get
            {
                return StyleManager.Style.RalbenexLinkLabel;
            }
        }

        #region UseCompatibleTextRendering
        [Category("Appearence")]
        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        public new Boolean UseCompatibleTextRendering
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
        private bool ShouldSerializeUseCompatibleTextRendering()
        {
            return !(UseCompatibleTextRendering == Style.UseCompatibleTextRendering);
        }

        public void ResetUseCompatibleTextRendering()
        {
            UseCompatibleTextRendering = Style.UseCompatibleTextRendering;
        }
        #endregion

        #region ResteActifEnLectureSeule
        [Description("Autorise ou non le lien à rester actif (Enabled = true) lorsque le contrôle (ou son parent) est en lecture seule (Readonly).")]
        [Category("Ralbenex")]
        public bool ResteActifEnLectureSeule
        {
            get
            {
                return _resteActifEnLectureSeule;
            }
            set
            {
                _resteActifEnLectureSeule = value;
            }
        }
        /// <summary>
        /// Only ever assigned its default here, so the flag's default and its Reset value are
        /// false.
        /// </summary>
        private bool _defaultResteActifEnLectureSeule;
        private bool _resteActifEnLectureSeule;
        private bool ShouldSerializeResteActifEnLectureSeule()
        {
            return !ResteActifEnLectureSeule.Equals(_defaultResteActifEnLectureSeule);
        }

        public void ResetResteActifEnLectureSeule()
        {
            ResteActifEnLectureSeule = _defaultResteActifEnLectureSeule;
        }
        #endregion

        /// <summary>
        /// The style snapshot is taken before the resets so that ApplyCurrentStyle has a baseline
        /// to compare against later.
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            _previousStyle = Style;

            ResetResteActifEnLectureSeule();
            ResetAutoSize();
            ResetFont();
            ResetLinkColor();
            ResetUseCompatibleTextRendering();
        }

        /// <summary>
        /// Example: the old style's LinkColor is 107,107,107. If the control still shows that gray,
        /// it takes the new style's color; if the user set red, red is kept. The same rule applies
        /// to each of the four properties.
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {

            if (AutoSize == _previousStyle.AutoSize)
            {
                ResetAutoSize();
            }
            if (Font == _previousStyle.Font)
            {
                ResetFont();
            }
            if (LinkColor == _previousStyle.LinkColor)
            {
                ResetLinkColor();
            }
            if (UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering)
            {
                ResetUseCompatibleTextRendering();
            }
            // Moves the baseline forward only after every comparison against the old style has
            // run.
            _previousStyle = Style;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Runs before base painting so the refreshed values are drawn in this same paint.
            if (_previousStyle != Style)
            {
                ApplyCurrentStyle();
            }
            base.OnPaint(e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
