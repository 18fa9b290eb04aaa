/*
 * Wraps the Janus UITrackBar so its font comes from the shared TrackBar style. The constructor
 * records that style and copies its font. ApplyCurrentStyle later switches to the current style's
 * font only when the old style's font is still in place, and the ShouldSerializeFont/ResetFont
 * pair lets the designer store only a font that differs.
 */
namespace Ralbenex.Common.WinUI {
    using Ralbenex.Common.WinUI.Design;
    using Janus.Windows.EditControls;
    using System.ComponentModel;
    using System.Drawing;
 
    [Designer(typeof(RalbenexTrackBarDesigner))]
    public class RalbenexTrackBar : UITrackBar {
        private RalbenexTrackBarStyle _previousStyle;
        private IContainer components;
        private RalbenexVisualStyleManager _visualStyleManager;

        public RalbenexTrackBar() {
            this.InitializeComponent();
            this.InitializeDefaultValues();
            this._visualStyleManager = new RalbenexVisualStyleManager();
        }

        [Description("Obtient ou définit la police de caractères."), Category("Appearance")]
        public new Font Font {
            get {
                return base.Font;
            }
            set {
                base.Font = value;
            }
        }

        private bool ShouldSerializeFont() {
            // Font does not overload !=, so this compares references: any font instance other than
            // the style's own is serialized.
            return (this.Font != this.Style.Font);
        }

        public void ResetFont() {
            this.Font = this.Style.Font;
        }

        protected virtual RalbenexTrackBarStyle Style {
            get {
                return StyleManager.Style.TrackBar;
            }
        }
 
        /// <summary>
        /// Called in the constructor before the visual style manager is created.
        /// </summary>
        protected void InitializeDefaultValues() {
            this._previousStyle = this.Style;
            this.ResetFont();
        }

        protected virtual void ApplyCurrentStyle() {
            if (this.Font == this._previousStyle.Font) {
                this.ResetFont();
            }
            this._previousStyle = this.Style;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
        }
    }
}
