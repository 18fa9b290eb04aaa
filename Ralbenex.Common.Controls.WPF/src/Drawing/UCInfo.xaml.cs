/*
 * Code-behind for a user control that exposes two colour dependency properties, Offset0Color and
 * Offset1Color, for its markup to bind to; each defaults to a fixed ARGB colour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ralbenex.Common.Controls.WPF.Drawing
{
    /// <summary>
    /// Logique d'interaction pour UCInfo.xaml
    /// </summary>
    public partial class UCInfo : UserControl
    {
        public UCInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ColorConverter parses the hex string once, when the class is first initialised, and that
        /// value becomes the default for every instance that leaves the property unset.
        /// </summary>
        public static readonly DependencyProperty Offset1ColorProperty =
           DependencyProperty.Register("Offset1Color", typeof(Color), typeof(UCInfo),
               new PropertyMetadata((Color)ColorConverter.ConvertFromString("#FF0343A6")));

        public static readonly DependencyProperty Offset0ColorProperty =
           DependencyProperty.Register("Offset0Color", typeof(Color), typeof(UCInfo),
               new PropertyMetadata((Color)ColorConverter.ConvertFromString("#FFE9ECEF")));



        public Color Offset1Color
        {
            get { return (Color)GetValue(Offset1ColorProperty); }
            set { SetValue(Offset1ColorProperty, value); }
        }
        public Color Offset0Color
        {
            get { return (Color)GetValue(Offset0ColorProperty); }
            set { SetValue(Offset0ColorProperty, value); }
        }

    }
}
