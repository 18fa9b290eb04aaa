/*
 * A small input dialog built around a UCSaisieMenu that fills the form. The constructors set the
 * control's title and, optionally, its starting value, and ParametreSaisi reads and writes that
 * value through the control. On Load the form subscribes to the control's OK and cancel events and
 * then calls SetAcceptCancelButtons. Each of those events sets the form's DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    internal partial class SecuNavSaisieForm : Form
    {

        #region Constructeurs

        public SecuNavSaisieForm()
        {
            InitializeComponent();
        }

        public SecuNavSaisieForm(string titre)
        {
            InitializeComponent();
            ucSaisieMenu.Text = titre;
        }

        public SecuNavSaisieForm(string titre, string saisie)
        {
            InitializeComponent();
            ucSaisieMenu.Text = titre;
            ucSaisieMenu.ParametreSaisi = saisie;
        }

        #endregion

        #region Proprietes
        public string ParametreSaisi
        {
            get
            {
                return ucSaisieMenu.ParametreSaisi;
            }
            set
            {
                ucSaisieMenu.ParametreSaisi = value;
            }
        }
        #endregion

        #region Evenements

        private void SaisieForm_Load(object sender, EventArgs e)
        {
            ucSaisieMenu.SaisieMenuOk += new EventHandler(ucSaisieMenu_SaisieMenuOk);
            ucSaisieMenu.SaisieMenuAnnuler += new EventHandler(ucSaisieMenu_SaisieMenuAnnuler);
            ucSaisieMenu.SetAcceptCancelButtons();
        }

        private void ucSaisieMenu_SaisieMenuAnnuler(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes the dialog, and the caller receives
            // Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void ucSaisieMenu_SaisieMenuOk(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }


        #endregion

    }
}
