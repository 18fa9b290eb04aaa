// Written for this build: the program's message boxes that 042's signature book (Suivi/SuiviTeleactes) asks with; only
// the yes/no information question it calls.
using System.Windows.Forms;

namespace ZalsaRen.WinNotaires.Common
{
    public static class MessageBoxUtils
    {
        /// <summary>A yes/no question with the information icon, No by default; true when the user answers Yes.</summary>
        public static bool MessageBoxWEYesNo_Information(string message)
        {
            return MessageBox.Show(message, "WinNotaires", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
    }
}
