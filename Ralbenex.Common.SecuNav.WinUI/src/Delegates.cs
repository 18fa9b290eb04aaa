/*
 * Callback type taking a message and returning a Windows Forms DialogResult.
 */
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public delegate DialogResult DemanderSauvegardeDelegate(string message);
}
