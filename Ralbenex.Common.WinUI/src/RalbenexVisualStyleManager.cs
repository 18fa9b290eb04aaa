/*
 * Extends the Janus VisualStyleManager with four named colour schemes, Normal, Readonly, Warning
 * and Error, registered by both constructors with Normal as the default. Readonly uses gray
 * borders and gray text. The other three take their border colour from the shared RalbenexTextBox
 * FlatBorderColor and differ only in text colour: black, orange or red. Colour values are copied
 * at construction, so a later change to the shared style does not reach an existing manager.
 */
namespace Ralbenex.Common.WinUI
{
    using Janus.Windows.Common;
    using System.ComponentModel;
    using System.Drawing;

    public class RalbenexVisualStyleManager : VisualStyleManager
    {
        private IContainer components;

        public RalbenexVisualStyleManager()
        {
            this.InitializeComponent();
            this.InitializeStyles();
        }

        /// <summary>
        /// Passes the container to the base constructor; setup is otherwise the same as the
        /// parameterless constructor.
        /// </summary>
        public RalbenexVisualStyleManager(IContainer container) : base(container)
        {
            this.InitializeComponent();
            this.InitializeStyles();
        }

        /// <summary>
        /// The DefaultValue attribute only tells the designer what not to serialise; InitializeStyles
        /// sets the value.
        /// </summary>
        [DefaultValue("Normal")]
        public new string DefaultColorScheme
        {
            get { return base.DefaultColorScheme; }
            set { base.DefaultColorScheme = value; }
        }

        private void InitializeStyles()
        {
            JanusColorScheme scheme = new JanusColorScheme("Normal");
            JanusColorScheme item = new JanusColorScheme("Readonly");
            JanusColorScheme scheme3 = new JanusColorScheme("Warning");
            JanusColorScheme scheme4 = new JanusColorScheme("Error");

            // ControlColor and ControlDarkColor both get the same border colour, and this pattern
            // repeats in the Warning and Error schemes.
            scheme.ControlColor = StyleManager.Style.RalbenexTextBox.FlatBorderColor;
            scheme.ControlDarkColor = StyleManager.Style.RalbenexTextBox.FlatBorderColor;
            scheme.HighlightTextColor = SystemColors.HighlightText;
            scheme.VisualStyle = VisualStyle.Standard;
            scheme.WindowTextColor = Color.Black;
            scheme.UseThemes = false;

            item.ControlColor = Color.Gray;
            item.ControlDarkColor = Color.Gray;
            item.HighlightTextColor = SystemColors.HighlightText;
            item.VisualStyle = VisualStyle.Standard;
            item.WindowTextColor = Color.Gray; 
            item.UseThemes = false;

            scheme3.ControlColor = StyleManager.Style.RalbenexTextBox.FlatBorderColor;
            scheme3.ControlDarkColor = StyleManager.Style.RalbenexTextBox.FlatBorderColor;
            scheme3.HighlightTextColor = SystemColors.HighlightText;
            scheme3.VisualStyle = VisualStyle.Standard;
            scheme3.WindowTextColor = Color.Orange;
            scheme3.UseThemes = false;

            scheme4.ControlColor = StyleManager.Style.RalbenexTextBox.FlatBorderColor;
            scheme4.ControlDarkColor = StyleManager.Style.RalbenexTextBox.FlatBorderColor;
            scheme4.HighlightTextColor = SystemColors.HighlightText;
            scheme4.VisualStyle = VisualStyle.Standard;
            scheme4.WindowTextColor = Color.Red;
            scheme4.UseThemes = false;

            base.ColorSchemes.Add(scheme);
            base.ColorSchemes.Add(item);
            base.ColorSchemes.Add(scheme3);
            base.ColorSchemes.Add(scheme4);
            // Set after the four schemes are added, so the default names a scheme already present
            // in ColorSchemes.
            base.DefaultColorScheme = "Normal";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
