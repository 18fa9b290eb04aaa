/*
 * Declares an empty Window subclass.
 */
using System.Windows;

namespace Ralbenex.Common.Controls.WPF
{
    public class WindowEx : Window
    {
    }
}
