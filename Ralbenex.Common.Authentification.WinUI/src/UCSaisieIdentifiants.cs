/*
 * Wizard step of the MarqueurForm that asks for the client's personal code and requests a marker
 * with it. OK trims the code and does nothing when it is blank. Otherwise it calls
 * MarquageHelper.DemanderMarqueur with the form's client code and proxy settings, then closes the
 * form with Quitter(true) on success or shows an error message on failure. Annuler closes it with
 * Quitter(false). The control must sit in a MarqueurForm, since both handlers read that form's
 * members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.Authentification.WinUI
{
    /// <summary>
    /// Etape de l'assistant du marqueur : le code personnel RALBENEX du client, avec lequel le marqueur est demandé au
    /// service des licences.
    /// </summary>
    internal class UCSaisieIdentifiants : UserControl
    {
        private Label uiMessage;
        private TextBox uiCodePersonnel;
        private Button uiValider;
        private Button uiAnnuler;

        public UCSaisieIdentifiants()
        {
            uiMessage = new Label { Dock = DockStyle.Top, Height = 60, Font = new Font("Century Gothic", 16F, FontStyle.Regular, GraphicsUnit.Pixel), TextAlign = ContentAlignment.MiddleCenter, Text = "Indiquez votre code personnel RALBENEX" };
            uiCodePersonnel = new TextBox { Location = new Point(200, 80), Width = 250, Name = "uiCodePersonnel" };
            uiValider = new Button { Text = "OK", Location = new Point(460, 78), Name = "uiValider" };
            uiAnnuler = new Button { Text = "Annuler", Location = new Point(200, 120), Name = "uiAnnuler" };
            uiValider.Click += delegate { Valider(); };
            uiAnnuler.Click += delegate { ParentForm.Quitter(false); };
            Controls.Add(uiCodePersonnel);
            Controls.Add(uiValider);
            Controls.Add(uiAnnuler);
            Controls.Add(uiMessage);
        }

        /// <summary>
        /// Hides Form.ParentForm with a typed version that is null when the host is not a
        /// MarqueurForm.
        /// </summary>
        private new MarqueurForm ParentForm
        {
            get { return base.ParentForm as MarqueurForm; }
        }

        /// <summary>
        /// Clears the previous code and puts the caret back in the box.
        /// </summary>
        public void Initialiser()
        {
            uiCodePersonnel.Text = String.Empty;
            uiCodePersonnel.Focus();
        }

        private void Valider()
        {
            // A code of spaces only is ignored and the message is left as it was.
            if (String.IsNullOrEmpty(uiCodePersonnel.Text.Trim()))
                return;
            // The trimmed code is sent, so " ABC " and "ABC" ask for the same marker.
            if (MarquageHelper.DemanderMarqueur(ParentForm.CodeClient, uiCodePersonnel.Text.Trim(), null, ParentForm.ProxyAddress, ParentForm.ProxyLogin, ParentForm.ProxyPassword))
                ParentForm.Quitter(true);
            else
                uiMessage.Text = "Le service RALBENEX n'a pas délivré de marqueur pour ce code.";
        }
    }
}
