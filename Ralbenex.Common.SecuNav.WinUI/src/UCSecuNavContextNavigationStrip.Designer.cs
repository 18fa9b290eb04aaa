using Ralbenex.Common.WinUI;

namespace Ralbenex.Common.SecuNav.WinUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;


    public partial class UCSecuNavContextNavigationStrip
    {
        #region Controles

        private Ralbenex.Common.WinUI.RalbenexPanel uiShadowPanel;
        private ImagePanel uiPanel;
        private ContextNavigationStrip ucContextNavigationStrip;
        private LinkLabel uiConnexion;
        private Label uiUtilisateurConnecte;
        public Label uiDate;
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSecuNavContextNavigationStrip));
            var toolStripStyle1 = new Ralbenex.Common.WinUI.RalbenexContextNavigationMenuStyle();
            this.uiShadowPanel = new Ralbenex.Common.WinUI.RalbenexPanel(this.components);
            this.uiPanel = new UCSecuNavContextNavigationStrip.ImagePanel();
            this.ucContextNavigationStrip = new ContextNavigationStrip(this.components);
            this.uiConnexion = new System.Windows.Forms.LinkLabel();
            this.uiUtilisateurConnecte = new System.Windows.Forms.Label();
            this.uiDate = new System.Windows.Forms.Label();
            this.uiShadowPanel.SuspendLayout();
            this.uiPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiShadowPanel
            // 
            this.uiShadowPanel.AngleSize = 0;
            this.uiShadowPanel.BackColorGradientColor1 = System.Drawing.SystemColors.WindowFrame;
            this.uiShadowPanel.BorderColor = System.Drawing.Color.White;
            this.uiShadowPanel.Controls.Add(this.uiPanel);
            this.uiShadowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiShadowPanel.Location = new System.Drawing.Point(0, 0);
            this.uiShadowPanel.Name = "uiShadowPanel";
            this.uiShadowPanel.Padding = new System.Windows.Forms.Padding(10, 10, 13, 13);
            this.uiShadowPanel.ShadowColor = System.Drawing.Color.Gray;
            this.uiShadowPanel.ShadowOffset = new System.Drawing.Size(5, 20);
            this.uiShadowPanel.ShadowSize = new System.Windows.Forms.Padding(9, 9, 12, 12);
            this.uiShadowPanel.Size = new System.Drawing.Size(193, 573);
            this.uiShadowPanel.TabIndex = 4;
            this.uiShadowPanel.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // uiPanel
            // 
            this.uiPanel.Controls.Add(this.ucContextNavigationStrip);
            this.uiPanel.Controls.Add(this.uiConnexion);
            this.uiPanel.Controls.Add(this.uiUtilisateurConnecte);
            this.uiPanel.Controls.Add(this.uiDate);
            this.uiPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel.Location = new System.Drawing.Point(10, 10);
            this.uiPanel.Name = "uiPanel";
            this.uiPanel.Size = new System.Drawing.Size(170, 550);
            this.uiPanel.TabIndex = 0;
            // 
            // ucContextNavigationStrip
            // 
            this.ucContextNavigationStrip.BackColor = System.Drawing.Color.Transparent;
            this.ucContextNavigationStrip.GroupImage = ((System.Drawing.Image)(resources.GetObject("ucContextNavigationStrip.GroupImage")));
            this.ucContextNavigationStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.ucContextNavigationStrip.Location = new System.Drawing.Point(0, 66);
            this.ucContextNavigationStrip.Name = "ucContextNavigationStrip";
            this.ucContextNavigationStrip.Padding = new System.Windows.Forms.Padding(6, 2, 4, 2);
            this.ucContextNavigationStrip.ShowItemToolTips = true;
            this.ucContextNavigationStrip.Size = new System.Drawing.Size(170, 25);
            this.ucContextNavigationStrip.TabIndex = 4;
            this.ucContextNavigationStrip.Text = "contextNavigationStrip1";
            this.ucContextNavigationStrip.ToolStripStyle = toolStripStyle1;
            this.ucContextNavigationStrip.ItemRightClicked += new System.EventHandler<Ralbenex.Common.Events.ItemEventArgs<Ralbenex.Common.SecuNav.ElementNavigation>>(this.ucContextNavigationStrip_ItemRightClicked);
            this.ucContextNavigationStrip.RightClicked += new System.EventHandler<Ralbenex.Common.Events.ItemEventArgs<Ralbenex.Common.SecuNav.ElementNavigation>>(this.ucContextNavigationStrip_RightClicked);
            this.ucContextNavigationStrip.NavigationDemandee += new Ralbenex.Common.SecuNav.WinUI.NavigationDemandeeEventHandler(this.ucContextNavigationStrip_NavigationDemandee);
            // 
            // uiConnexion
            // 
            this.uiConnexion.BackColor = System.Drawing.Color.Transparent;
            this.uiConnexion.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiConnexion.Location = new System.Drawing.Point(0, 49);
            this.uiConnexion.Name = "uiConnexion";
            this.uiConnexion.Size = new System.Drawing.Size(170, 17);
            this.uiConnexion.TabIndex = 3;
            this.uiConnexion.TabStop = true;
            this.uiConnexion.Text = "Déconnexion";
            this.uiConnexion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiConnexion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uiConnexion_LinkClicked);
            // 
            // uiUtilisateurConnecte
            // 
            this.uiUtilisateurConnecte.BackColor = System.Drawing.Color.Transparent;
            this.uiUtilisateurConnecte.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiUtilisateurConnecte.Location = new System.Drawing.Point(0, 26);
            this.uiUtilisateurConnecte.Name = "uiUtilisateurConnecte";
            this.uiUtilisateurConnecte.Size = new System.Drawing.Size(170, 23);
            this.uiUtilisateurConnecte.TabIndex = 1;
            this.uiUtilisateurConnecte.Text = "user";
            this.uiUtilisateurConnecte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiDate
            // 
            this.uiDate.BackColor = System.Drawing.Color.Transparent;
            this.uiDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(10)))), ((int)(((byte)(7)))));
            this.uiDate.Location = new System.Drawing.Point(0, 0);
            this.uiDate.Name = "uiDate";
            this.uiDate.Size = new System.Drawing.Size(170, 26);
            this.uiDate.TabIndex = 0;
            this.uiDate.Text = "date";
            this.uiDate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UCSecuNavContextNavigationStrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiShadowPanel);
            this.Name = "UCSecuNavContextNavigationStrip";
            this.Size = new System.Drawing.Size(193, 573);
            this.Load += new System.EventHandler(this.UCSecuNavContextNavigationStrip_Load);
            this.uiShadowPanel.ResumeLayout(false);
            this.uiPanel.ResumeLayout(false);
            this.uiPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private class ImagePanel : Panel
        {
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Image ImageFond { get; set; }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Image ImageLogo { get; set; }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Color BackgroundColor { get; set; }
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Color GradientBackColor { get; set; }

            public ImagePanel()
            {
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                if (this.Bounds.Width > 0 && this.Bounds.Height > 0)
                {
                    var g = e.Graphics;

                    using (var br = new LinearGradientBrush(this.Bounds, this.GradientBackColor, Color.FromArgb(125, this.BackgroundColor), LinearGradientMode.Vertical))
                    {
                        ColorBlend cb = new ColorBlend();
                        cb.Colors = new Color[] { this.GradientBackColor, this.BackgroundColor, this.GradientBackColor };
                        cb.Positions = new float[] { 0f, 0.5f, 1f };
                        br.InterpolationColors = cb;

                        // dessiner le rectangle plein en dégradé
                        g.FillRectangle(br, this.ClientRectangle);

                        if (this.ImageFond != null)
                        {
                            g.DrawImage(this.ImageFond, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
                        }

                        if (this.ImageLogo != null)
                        {
                            var centrageX = (this.Width / 2) - (this.ImageLogo.Width / 2);
                            var centrageY = this.Height - (this.ImageLogo.Height);

                            bool chevauche = false;
                            foreach (Control control in this.Controls)
                            {
                                if (control.Bounds.Bottom > centrageY)
                                {
                                    chevauche = true;
                                    g.ExcludeClip(control.Bounds);
                                }
                            }

                            g.DrawImage(this.ImageLogo, centrageX, centrageY, this.ImageLogo.Width, this.ImageLogo.Height);
                            g.ResetClip();

                            if (chevauche)
                            {
                                g.SetClip(new Rectangle(0, 0, 0, 0));
                                foreach (Control control in this.Controls)
                                {
                                    g.SetClip(control.Bounds, CombineMode.Union);
                                }

                                // Pour rendre l'effet de transparence, on utilise un ColorMatrix
                                int transparence = 64;
                                using (var ia = new ImageAttributes())
                                {
                                    if (transparence < 255)
                                    {
                                        ColorMatrix cm = new ColorMatrix(new float[][]
                                        {
                                            new float[] {1, 0, 0, 0, 0},
                                            new float[] {0, 1, 0, 0, 0},
                                            new float[] {0, 0, 1, 0, 0},
                                            new float[] {0, 0, 0, (float)((float)transparence / (float)255), 0}, // Alpha
                                            new float[] {0, 0, 0, 0, 1},
                                        });

                                        ia.SetColorMatrix(cm);
                                    }
                                    g.DrawImage(this.ImageLogo,
                                        new Rectangle(centrageX, centrageY, this.ImageLogo.Width, this.ImageLogo.Height),
                                        0, 0, this.ImageLogo.Width, this.ImageLogo.Height, GraphicsUnit.Pixel, ia);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
