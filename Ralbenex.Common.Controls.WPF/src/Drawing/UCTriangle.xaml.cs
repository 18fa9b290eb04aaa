/*
 * Code-behind for a user control that exposes one colour dependency property, FillColor, which
 * defaults to a fixed ARGB colour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ralbenex.Common.Controls.WPF.Drawing
{
    /// <summary>
    /// Logique d'interaction pour UCTriangle.xaml
    /// </summary>
    public partial class UCTriangle : UserControl
    {
        public UCTriangle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered under the name FillColor, so XAML and bindings use that name even though the
        /// field is called ColorProperty.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("FillColor", typeof(Color), typeof(UCTriangle),
                new FrameworkPropertyMetadata((Color)ColorConverter.ConvertFromString("#FF0343A6")));


        public Color FillColor
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }
}
