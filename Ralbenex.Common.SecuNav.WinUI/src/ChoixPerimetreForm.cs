/*
 * Modal dialog that lets the user pick one Perimetre from a caller-supplied list. The constructor
 * stores the list, Load sorts it by Libelle and binds it to the combo box, and PerimetreChoisi
 * reads back whatever item is selected. The OK and Annuler buttons end the dialog through
 * DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public partial class ChoixPerimetreForm : Form
    {
        public ChoixPerimetreForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The list must be non-null before the form loads, because Load sorts it; the
        /// parameterless constructor leaves it null.
        /// </summary>
        public ChoixPerimetreForm(string titreForm, string titreLabel,StoredObjectList<Perimetre> listePerimetre)
        {
            InitializeComponent();
            this.Text = titreForm;
            this.uiTitre.Text = titreLabel;
            this._listePerimetre = listePerimetre;
        }
        
        #region champs prives
        StoredObjectList<Perimetre> _listePerimetre;
        String _titre;
        Module _Module;
        Perimetre _perimetreChoisi;
        #endregion

        #region propriétés
        public String Titre
        {
            get
            {
                return this._titre;
            }
            set
            {
                this._titre = value;
            }
        }

        public Module Module
        {
            get
            {
                return this._Module;
            }
            set
            {
                this._Module = value;
            }
        }

        /// <summary>
        /// The getter reads the combo box rather than the field, so it returns the user's current
        /// choice.
        /// </summary>
        public Perimetre PerimetreChoisi
        {
            get
            {
                return (Perimetre)this.uiListePerimetres.SelectedItem;
            }
            set
            {
                this._perimetreChoisi = value;
                this.uiListePerimetres.SelectedItem = this._perimetreChoisi;

            }
        }
        
        #endregion

        /// <summary>
        /// ParentForm is null for a top-level form, so this needs a containing form.
        /// </summary>
        private void SetAcceptCancelButtons()
        {
            this.ParentForm.AcceptButton = this.uiOk;
            this.ParentForm.CancelButton = this.uiAnnuler;
        }
        
        #region événements
        private void ChoixPerimetreForm_Load(object sender, EventArgs e)
        {
            // The sort is done in place, so the caller's list is reordered too.
            this._listePerimetre.Sort(new PropertyComparer<Perimetre>("Libelle", ListSortDirection.Ascending));
           
            this.uiListePerimetres.DataSource = this._listePerimetre;
            // Binding the DataSource resets the selection, so any preset choice is applied again
            // here.
            if (this._perimetreChoisi != null)
                this.uiListePerimetres.SelectedItem = this._perimetreChoisi;
        }
        #endregion
        
        private void uiOk_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void uiAnnuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    
    }
}
