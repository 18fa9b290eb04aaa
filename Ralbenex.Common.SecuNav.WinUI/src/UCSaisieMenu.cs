/*
 * Builds a small prompt box in code: a label showing the question, a text box for the answer, and
 * Ok and Annuler buttons that only raise SaisieMenuOk or SaisieMenuAnnuler for the host to handle.
 * Text and ParametreSaisi read and write the label and the text box directly.
 * SetAcceptCancelButtons lets Enter and Escape trigger the two buttons once the control sits on a
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Saisie d'un libellé (Text : la question, ParametreSaisi : la réponse) avec ses boutons Ok et Annuler.
    /// </summary>
    public class UCSaisieMenu : UserControl
    {
        private readonly Label _question = new Label { AutoSize = true, Location = new Point(10, 10) };
        private readonly TextBox _saisie = new TextBox { Location = new Point(10, 35), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
        private readonly Button _ok = new Button { Text = "Ok", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
        private readonly Button _annuler = new Button { Text = "Annuler", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };

        public UCSaisieMenu()
        {
            Size = new Size(444, 107);
            _saisie.Width = Width - 20;
            // Buttons are placed from the bottom-right corner after the size is set. With the
            // default 75×23 button size, Annuler lands at (359, 76) and Ok at (278, 76), and their
            // anchors keep them in that corner when the control is resized.
            _annuler.Location = new Point(Width - _annuler.Width - 10, Height - _annuler.Height - 8);
            _ok.Location = new Point(_annuler.Left - _ok.Width - 6, _annuler.Top);
            _ok.Click += (s, e) => { if (SaisieMenuOk != null) SaisieMenuOk(this, EventArgs.Empty); };
            _annuler.Click += (s, e) => { if (SaisieMenuAnnuler != null) SaisieMenuAnnuler(this, EventArgs.Empty); };
            Controls.AddRange(new Control[] { _question, _saisie, _ok, _annuler });
        }

        public event EventHandler SaisieMenuOk;
        public event EventHandler SaisieMenuAnnuler;

        public override string Text { get { return _question.Text; } set { _question.Text = value; } }

        public string ParametreSaisi { get { return _saisie.Text; } set { _saisie.Text = value; } }

        /// <summary>Les boutons Ok et Annuler deviennent ceux de la fenêtre (Entrée, Echap).</summary>
        public void SetAcceptCancelButtons()
        {
            // Does nothing while the control is not yet on a form, so call it after the control
            // has been added to one.
            Form f = FindForm();
            if (f == null) return;
            f.AcceptButton = _ok;
            f.CancelButton = _annuler;
        }
    }
}
