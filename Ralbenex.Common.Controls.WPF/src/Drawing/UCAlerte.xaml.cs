/*
 * Code-behind for a user control that exposes one brush property, AlertBrush, for its markup to
 * bind to; it defaults to solid red.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ralbenex.Common.Controls.WPF.Drawing
{
    /// <summary>
    /// Logique d'interaction pour UCAlerte.xaml
    /// </summary>
    public partial class UCAlerte : UserControl
    {
        public UCAlerte()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One default brush is created at registration and shared by every instance that sets
        /// none.
        /// </summary>
        public static readonly DependencyProperty AlertBrushProperty =
           DependencyProperty.Register("AlertBrush", typeof(Brush), typeof(UCAlerte),
               new PropertyMetadata(new SolidColorBrush(Colors.Red)));

        public Brush AlertBrush
        {
            get { return (Brush)GetValue(AlertBrushProperty); }
            set { SetValue(AlertBrushProperty, value); }
        }
    }
}
