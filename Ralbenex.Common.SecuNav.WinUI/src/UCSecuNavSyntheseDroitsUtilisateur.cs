/*
 * Shows one user's rights attributions for one administered module in a read-only grid, with a
 * back button. Initialiser takes the module id from the "Module" app setting when it is non-empty
 * and the user from the "Utilisateur" parameter. It then calls ChargerSyntheseDroits, which binds
 * the user's attribution list to bindingSource1, the source that feeds uiSyntheseDroits. Each root
 * row is expanded and has its first cell drawn in bold.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Janus.Windows.GridEX;
using Ralbenex.Common.WinUI;
using System.Drawing;
using Ralbenex.Common;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Synthèse des droits de l'utilisateur.
    /// </summary>
    [ToolboxItem(false)]
    public class UCSecuNavSyntheseDroitsUtilisateur : UCSecuNavEcranBase
    {
        #region Variables

        /// <summary>
        /// The user whose rights are listed. ChargerSyntheseDroits calls a method on it, so it must
        /// be non-null before loading.
        /// </summary>
        private Utilisateur _utilisateur;
        /// <summary>
        /// Module id passed to ChargerAttributionDroit. If the app setting is empty, it keeps
        /// whatever value was assigned before Initialiser ran.
        /// </summary>
        private string _idModuleAdministre;

        private IContainer components;
        private Label uiTitre;
        private Button uiRetour;
        private RalbenexDataGridEX uiSyntheseDroits;
        private BindingSource bindingSource1;

        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public UCSecuNavSyntheseDroitsUtilisateur()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Utilisateur.
        /// </summary>
        public Utilisateur Utilisateur
        {
            get { return _utilisateur; }
            set { _utilisateur = value; }
        }

        /// <summary>
        /// Module administré
        /// </summary>
        public string IdModuleAdministre
        {
            get { return _idModuleAdministre; }
            set { _idModuleAdministre = value; }
        }

        #endregion

        #region Méthodes
        /// <summary>
        /// Charger les droits de l'utilisateur
        /// </summary>
        private void ChargerSyntheseDroits()
        {
            RalbenexList<AttributionDroit> attributionDroits = Utilisateur.ChargerAttributionDroit(IdModuleAdministre);
            // Replacing the DataSource rebinds the grid. InitializeComponent first gives it
            // typeof(AttributionDroit) so the grid has its schema before any data arrives.
            bindingSource1.DataSource = attributionDroits;
        }

        #endregion

        #region Evènements

        private void UCSecuNavSyntheseDroitUtilisateur_Load(object sender, EventArgs e)
        {

        }

        private void uiRetour_Click(object sender, EventArgs e)
        {
            Naviguer(-1);
        }
		
        #endregion		

        #region Methodes - Surcharge

        /// <summary>
        /// Initialiser la classe de l'utilisateur
        /// </summary>
        /// <param name="parametres">Parametres</param>
        public override void Initialiser(System.Collections.Hashtable parametres)
        {
            base.Initialiser(parametres);
            // An empty setting leaves IdModuleAdministre unchanged rather than clearing it.
            if (RalbenexConfManager.GetAppSetting("Module")!= String.Empty) 
            {
                IdModuleAdministre = RalbenexConfManager.GetAppSetting("Module");
            }
            // When the key is absent, a user assigned earlier through the property is kept.
            if(parametres["Utilisateur"] != null)
                this.Utilisateur = (Utilisateur)parametres["Utilisateur"];
            // The list is reloaded on every Initialiser call.
            ChargerSyntheseDroits();
        }
        #endregion

        /// <summary>
        /// Changer l'entête d'un groupe
        /// </summary>
        /// <param name="sender">Objet</param>
        /// <param name="e">Evènementt</param>
        private void uiSyntheseDroits_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only rows of the root table are styled and expanded, so child rows keep the default
            // look.
            if (e.Row.Table == uiSyntheseDroits.RootTable)
            {
                e.Row.Expanded = true;
                GridEXFormatStyle format = new GridEXFormatStyle();
                format.FontBold = TriState.True ;
                // A new style object is built for each row, and only cell 0 gets the bold font.
                e.Row.Cells[0].FormatStyle = format;
            }            
        }

        #region Composants

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true pour libérer les ressources managées</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCSecuNavSyntheseDroitsUtilisateur));
            GridEXLayout layout = new GridEXLayout();
            uiTitre = new Label();
            uiRetour = new Button();
            uiSyntheseDroits = new RalbenexDataGridEX();
            bindingSource1 = new BindingSource(components);
            ((ISupportInitialize)uiSyntheseDroits).BeginInit();
            ((ISupportInitialize)bindingSource1).BeginInit();
            this.SuspendLayout();
            // 
            // uiTitre
            // 
            uiTitre.AutoSize = true;
            uiTitre.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            uiTitre.Location = new Point(3, 0);
            uiTitre.Name = "uiTitre";
            uiTitre.Size = new Size(328, 24);
            uiTitre.TabIndex = 10;
            uiTitre.Text = "Synthèse des droits de l'utilisateur";
            // 
            // uiRetour
            // 
            uiRetour.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            uiRetour.Location = new Point(624, 569);
            uiRetour.Name = "uiRetour";
            uiRetour.Size = new Size(75, 23);
            uiRetour.TabIndex = 12;
            uiRetour.Text = "Retour";
            uiRetour.UseVisualStyleBackColor = true;
            uiRetour.Click += new EventHandler(uiRetour_Click);
            // 
            // uiSyntheseDroits
            // 
            uiSyntheseDroits.AllowEdit = InheritableBoolean.False;
            uiSyntheseDroits.AlternatingColors = false;
            uiSyntheseDroits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uiSyntheseDroits.BackColor = SystemColors.Control;
            uiSyntheseDroits.BuiltInTextsData = resources.GetString("uiSyntheseDroits.BuiltInTextsData");
            uiSyntheseDroits.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCellsAndHeader;
            uiSyntheseDroits.DataMember = null;
            uiSyntheseDroits.DataSource = bindingSource1;
            layout.LayoutString = resources.GetString("uiSyntheseDroits_DesignTimeLayout.LayoutString");
            uiSyntheseDroits.DesignTimeLayout = layout;
            uiSyntheseDroits.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiSyntheseDroits.GroupByBoxVisible = false;
            uiSyntheseDroits.Location = new Point(7, 41);
            uiSyntheseDroits.Name = "uiSyntheseDroits";
            uiSyntheseDroits.Size = new Size(692, 522);
            uiSyntheseDroits.TabIndex = 13;
            uiSyntheseDroits.FormattingRow += new RowLoadEventHandler(uiSyntheseDroits_FormattingRow);
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(AttributionDroit);
            // 
            // UCSecuNavSyntheseDroitsUtilisateur
            // 
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(uiSyntheseDroits);
            this.Controls.Add(uiRetour);
            this.Controls.Add(uiTitre);
            this.Name = "UCSecuNavSyntheseDroitsUtilisateur";
            this.Size = new Size(702, 595);
            this.Load += new EventHandler(UCSecuNavSyntheseDroitUtilisateur_Load);
            ((ISupportInitialize)uiSyntheseDroits).EndInit();
            ((ISupportInitialize)bindingSource1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
