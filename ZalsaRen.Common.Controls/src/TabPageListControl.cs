/*
 * Provides a reusable list panel with a list view, Add, Modify and Delete buttons, and a matching
 * context menu. Buttons and menu items route to the virtual Ajouter, Modifier and Supprimer
 * methods, which are empty here, so subclasses supply the actual list operations. A double-click
 * runs Modifier. Each selection change re-runs CheckButtons, so Modify and Delete are enabled only
 * while an item is selected. LoadList refreshes that button state and colours the hosting tab red
 * when the list reports an error.
 */
namespace ZalsaRen.Common.Controls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Design;
    using System.ComponentModel;
    using ZalsaRen.Common.Controls;
    using Ralbenex.Common.Tools;

    [ToolboxBitmap(typeof(TabPage))]
    public class TabPageListControl : UserControlEx
    {
        #region ctor

        public TabPageListControl()
            : base()
        {
            // InitializeComponent must run first, since CheckButtons reads liste and the buttons
            // it creates; with nothing selected yet, Modify and Delete start disabled.
            this.InitializeComponent();
            this.CheckButtons();
        }

        #endregion

        #region Evenements

        void OnAjouter(object sender, EventArgs e)
        {
            this.Ajouter();
        }

        void OnModifier(object sender, EventArgs e)
        {
            this.Modifier();
        }

        void OnSupprimer(object sender, EventArgs e)
        {
            this.Supprimer();
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            this.CheckButtons();
        }

        /// <summary>
        /// A double-click acts like the Modify button, even when no item is selected.
        /// </summary>
        private void OnDoubleClicked(object sender, EventArgs e)
        {
            this.Modifier();
        }

        #endregion

        #region Private Methods


        /// <summary>
        /// Detaches only the selection handler and the context menu; the button, menu-item and
        /// double-click handlers stay attached.
        /// </summary>
        protected void UnWireEvents()
        {
            this.liste.SelectedIndexChanged -= new EventHandler(this.OnSelectionChanged);
            this.liste.ContextMenuStrip = null;
        }


        // Méthode virtuelle
        protected virtual void LoadList()
        {
            // In the designer the list has no data, so the refresh is skipped.
            if (this.DesignMode)
                return;

            this.CheckButtons();
            this.UpdateTabColor();
        }

        protected virtual void UpdateTabColor()
        {
            // The colour is applied only when this control sits directly in a TabPage owned by a
            // TabControlEx; any other parent leaves tabs untouched.
            TabPage tabPage = this.Parent as TabPage;
            if (tabPage != null)
            {
                TabControlEx ownerControl = tabPage.Parent as TabControlEx;
                if (ownerControl != null)
                {
                    if (this.liste.DrawRedBorderError)
                        ownerControl.SetTabColor(ownerControl.GetPageIndex(tabPage), Color.Red);
                    else
                        ownerControl.ResetTabColor(ownerControl.GetPageIndex(tabPage));
                }
            }
        }

        protected virtual void CheckButtons()
        {
            // Modify and Delete, on both buttons and menu, all follow one test: whether the list
            // has a selected object.
            object o = this.liste.GetSelectedObject();
            this.btnModifier.Enabled = o != null ? true : false;
            this.btnSupprimer.Enabled = o != null ? true : false;

            this.mnuModifier.Enabled = o != null ? true : false;
            this.mnuSupprimer.Enabled = o != null ? true : false;
        }

        // Méthodes virtuelles

        protected virtual void Ajouter()
        {
        }

        protected virtual void Modifier()
        {
        }

        protected virtual void Supprimer()
        {
        }

        #endregion

        #region Composants Designer generated code


        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu strip, which was constructed with it, so disposing
            // the container releases the menu too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSupprimer = new ZalsaRen.Common.Controls.IconButton();
            this.btnModifier = new ZalsaRen.Common.Controls.IconButton();
            this.btnAjouter = new ZalsaRen.Common.Controls.IconButton();
            this.liste = new ZalsaRen.Common.Controls.ListViewEx();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAjouter = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            this.mnuModifier = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            this.mnuSupprimer = new ZalsaRen.Common.Controls.ToolStripIconMenuItem();
            this.titleLabel4 = new ZalsaRen.Common.Controls.TitleLabel();
            ((System.ComponentModel.ISupportInitialize)(this.liste)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSupprimer
            // 
            this.btnSupprimer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSupprimer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSupprimer.ImageIndex = 4;
            this.btnSupprimer.ImageKey = null; ;
            this.btnSupprimer.Location = new System.Drawing.Point(542, 86);
            this.btnSupprimer.Name = "btnSupprimer";
            this.btnSupprimer.Size = new System.Drawing.Size(96, 23);
            this.btnSupprimer.TabIndex = 3;
            this.btnSupprimer.Text = "Supprimer";
            this.btnSupprimer.UseVisualStyleBackColor = true;
            this.btnSupprimer.Click += new System.EventHandler(this.OnSupprimer);
            // 
            // btnModifier
            // 
            this.btnModifier.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnModifier.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModifier.ImageIndex = 7;
            this.btnModifier.ImageKey = null; ;
            this.btnModifier.Location = new System.Drawing.Point(542, 57);
            this.btnModifier.Name = "btnModifier";
            this.btnModifier.Size = new System.Drawing.Size(96, 23);
            this.btnModifier.TabIndex = 2;
            this.btnModifier.Text = "Modifier...";
            this.btnModifier.UseVisualStyleBackColor = true;
            this.btnModifier.Click += new System.EventHandler(this.OnModifier);
            // 
            // btnAjouter
            // 
            this.btnAjouter.AlwaysPopupContextMenu = true;
            this.btnAjouter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnAjouter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAjouter.ImageIndex = 6;
            this.btnAjouter.ImageKey = null; ;
            this.btnAjouter.Location = new System.Drawing.Point(542, 28);
            this.btnAjouter.Name = "btnAjouter";
            this.btnAjouter.Size = new System.Drawing.Size(96, 23);
            this.btnAjouter.TabIndex = 1;
            this.btnAjouter.Text = "Ajouter...";
            this.btnAjouter.UseVisualStyleBackColor = true;
            this.btnAjouter.Click += new System.EventHandler(this.OnAjouter);
            // 
            // liste
            // 
            this.liste.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.liste.ContextMenuStrip = this.contextMenuStrip;
            this.liste.FullRowSelect = true;
            this.liste.GroupSortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.liste.Location = new System.Drawing.Point(5, 28);
            this.liste.Name = "liste";
            this.liste.OwnerDraw = true;
            this.liste.Size = new System.Drawing.Size(532, 320);
            this.liste.TabIndex = 0;
            this.liste.UseCompatibleStateImageBehavior = false;
            this.liste.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            this.liste.DoubleClick += new System.EventHandler(this.OnDoubleClicked);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.mnuAjouter,
            this.mnuModifier,
            this.mnuSupprimer});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(136, 70);
            // 
            // mnuAjouter
            // 
            this.mnuAjouter.ImageIndex = 6;
            this.mnuAjouter.Name = "mnuAjouter";
            this.mnuAjouter.ShortcutKeyDisplayString = "";
            this.mnuAjouter.Size = new System.Drawing.Size(135, 22);
            this.mnuAjouter.Text = "Ajouter...";
            this.mnuAjouter.Click += new System.EventHandler(this.OnAjouter);
            // 
            // mnuModifier
            // 
            this.mnuModifier.ImageIndex = 7;
            this.mnuModifier.Name = "mnuModifier";
            this.mnuModifier.ShortcutKeyDisplayString = "";
            this.mnuModifier.Size = new System.Drawing.Size(135, 22);
            this.mnuModifier.Text = "Modifier...";
            this.mnuModifier.Click += new System.EventHandler(this.OnModifier);
            // 
            // mnuSupprimer
            // 
            this.mnuSupprimer.ImageIndex = 4;
            this.mnuSupprimer.Name = "mnuSupprimer";
            this.mnuSupprimer.Size = new System.Drawing.Size(135, 22);
            this.mnuSupprimer.Text = "Supprimer";
            this.mnuSupprimer.Click += new System.EventHandler(this.OnSupprimer);
            // 
            // titleLabel4
            // 
            this.titleLabel4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.titleLabel4.Location = new System.Drawing.Point(2, 2);
            this.titleLabel4.Name = "titleLabel4";
            this.titleLabel4.Size = new System.Drawing.Size(633, 23);
            this.titleLabel4.TabIndex = 4;
            // 
            // TabPageListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnSupprimer);
            this.Controls.Add(this.btnModifier);
            this.Controls.Add(this.btnAjouter);
            this.Controls.Add(this.liste);
            this.Controls.Add(this.titleLabel4);
            this.Name = "TabPageListControl";
            this.Size = new System.Drawing.Size(641, 355);
            ((System.ComponentModel.ISupportInitialize)(this.liste)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Fields are protected so subclasses can fill the list and adjust the buttons.
        /// </summary>
        protected IconButton btnSupprimer;
        protected IconButton btnModifier;
        protected IconButton btnAjouter;
        protected ListViewEx liste;
        protected TitleLabel titleLabel4;
        protected ContextMenuStrip contextMenuStrip;
        protected ToolStripIconMenuItem mnuAjouter;
        protected ToolStripIconMenuItem mnuModifier;
        protected ToolStripIconMenuItem mnuSupprimer;

        private System.ComponentModel.IContainer components = null;
    }
}
