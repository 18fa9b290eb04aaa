/*
 * Code-behind for a user control that has no logic of its own beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ralbenex.Common.Controls.WPF.Drawing
{
    /// <summary>
    /// Logique d'interaction pour UCloupe.xaml
    /// </summary>
    public partial class UCloupe : UserControl
    {
        public UCloupe()
        {
            InitializeComponent();
        }
    }
}
