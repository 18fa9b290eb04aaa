using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI.Forms
{
    /// <summary>
    /// Fenêtre d'erreur : le message pour l'utilisateur, et en dessous le détail écrit dans le journal.
    /// </summary>
    public class RalbenexExceptionDisplayForm : Form
    {
        private readonly Label _message = new Label { Dock = DockStyle.Top, Height = 60, Padding = new Padding(10) };
        private readonly TextBox _detail = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
        private readonly Button _fermer = new Button { Text = "Fermer", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public RalbenexExceptionDisplayForm(string message, string detail)
        {
            Text = "Erreur";
            Size = new Size(520, 340);
            StartPosition = FormStartPosition.CenterParent;
            _message.Text = message;
            _detail.Text = detail ?? string.Empty;
            // The Fill box goes in first. Docking runs from the last added control back, so the
            // button and the label claim their edges before the detail box takes what is left.
            Controls.Add(_detail);
            Controls.Add(_message);
            Controls.Add(_fermer);
            // Enter and Escape both close through the same button, with DialogResult.OK.
            AcceptButton = _fermer;
            CancelButton = _fermer;
        }

        public string Message { get { return _message.Text; } }
        public string Detail { get { return _detail.Text; } }
    }
}
