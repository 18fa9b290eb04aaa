using System;
using ZalsaRen.Common.Tools;

using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    public partial class PromptForm : WinnotForm
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public PromptForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lors du chargement de la fenêtre
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The text box has TabIndex 4 while Cancel has TabIndex 0, so without this call the
            // dialog would open with focus on Cancel rather than on the entry.
            this.textBoxEx1.Focus();
        }

        #region Properties

        /// <summary>
        /// Valeur de la zone de prompt est un mot de passe
        /// </summary>
        public bool IsValuePassword
        {
            get
            {
                return this.textBoxEx1.UseSystemPasswordChar;
            }

            set
            {
                this.textBoxEx1.UseSystemPasswordChar = value;
            }
        }

        /// <summary>
        /// Valeur de la zone de prompt
        /// </summary>
        public string Value
        {
            get
            {
                // Returned untrimmed, and empty rather than null when nothing was typed.
                return this.textBoxEx1.Text;
            }

            set
            {
                this.textBoxEx1.Text = value;
            }
        }

        /// <summary>
        /// Libellé de la zone de prompt
        /// </summary>
        public string Label
        {
            get
            {
                return this.labelEx1.Text;
            }

            set
            {
                this.labelEx1.Text = value;
            }
        }

        /// <summary>
        /// Libellé de l'entête
        /// </summary>
        public string HeaderLabel
        {
            get
            {
                return this.wizardHeader1.Text;
            }

            set
            {
                this.wizardHeader1.Text = value;
            }
        }

        /// <summary>
        /// Libellé du texte de l'entête
        /// </summary>
        public string HeaderInformationText
        {
            get
            {
                return this.wizardHeader1.InformationText;
            }

            set
            {
                this.wizardHeader1.InformationText = value;
            }
        }
        #endregion
        #region Button Events

        /// <summary>
        /// Bouton Ok
        /// </summary>
        private void uiOK_Click(object sender, EventArgs e)
        {
            // Unlike Cancel, the OK button has no DialogResult of its own, so it is set here;
            // otherwise a modal caller would see Cancel after Close.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Bouton Annuler
        /// </summary>
        private void uiCancel_Click(object sender, EventArgs e)
        {
            // Cancel already carries DialogResult.Cancel and is the form's CancelButton, so Escape
            // gives the same result.
            this.Close();
        }

        #endregion

        #region Nettoyer les ressources

        /// <summary>
        /// Nettoyer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true en cas de libération d'une ressource managée; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing creates components in InitializeComponent, so it stays null and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
