using System;
using ZalsaRen.Common.Tools;

using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    partial class PromptForm : WinnotForm
    {
        private void InitializeComponent()
        {
            this.uiCancel = new ZalsaRen.Common.Controls.IconButton();
            this.uiOK = new ZalsaRen.Common.Controls.IconButton();
            this.horizontalLine1 = new ZalsaRen.Common.Controls.HorizontalLine();
            this.wizardHeader1 = new ZalsaRen.Common.Controls.WizardHeader();
            this.textBoxEx1 = new ZalsaRen.Common.Controls.TextBoxEx();
            this.labelEx1 = new ZalsaRen.Common.Controls.LabelEx();
            this.SuspendLayout();
            // 
            // uiCancel
            // 
            this.uiCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiCancel.ImageIndex = 1;
            this.uiCancel.Location = new System.Drawing.Point(314, 117);
            this.uiCancel.Name = "uiCancel";
            this.uiCancel.Size = new System.Drawing.Size(77, 25);
            this.uiCancel.TabIndex = 0;
            this.uiCancel.Text = "&Annuler";
            this.uiCancel.Click += new System.EventHandler(this.uiCancel_Click);
            // 
            // uiOK
            // 
            this.uiOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uiOK.ImageIndex = 0;
            this.uiOK.Location = new System.Drawing.Point(232, 117);
            this.uiOK.Name = "uiOK";
            this.uiOK.Size = new System.Drawing.Size(77, 25);
            this.uiOK.TabIndex = 1;
            this.uiOK.Text = "&OK";
            this.uiOK.Click += new System.EventHandler(this.uiOK_Click);
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine1.BackColor = System.Drawing.Color.Transparent;
            this.horizontalLine1.Location = new System.Drawing.Point(-10, 102);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(427, 10);
            this.horizontalLine1.TabIndex = 2;
            // 
            // wizardHeader1
            // 
            this.wizardHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizardHeader1.Location = new System.Drawing.Point(0, 0);
            this.wizardHeader1.Name = "wizardHeader1";
            this.wizardHeader1.Size = new System.Drawing.Size(402, 51);
            this.wizardHeader1.TabIndex = 3;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx1.CueText = null;
            this.textBoxEx1.Location = new System.Drawing.Point(107, 71);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(284, 20);
            this.textBoxEx1.TabIndex = 4;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(12, 74);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(37, 13);
            this.labelEx1.TabIndex = 5;
            this.labelEx1.Text = "Valeur";
            // 
            // PromptForm
            // 
            this.AcceptButton = this.uiOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uiCancel;
            this.ClientSize = new System.Drawing.Size(402, 152);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.textBoxEx1);
            this.Controls.Add(this.wizardHeader1);
            this.Controls.Add(this.horizontalLine1);
            this.Controls.Add(this.uiOK);
            this.Controls.Add(this.uiCancel);
            this.Name = "PromptForm";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ZalsaRen.Common.Controls.IconButton uiCancel;
        private ZalsaRen.Common.Controls.IconButton uiOK;
        private ZalsaRen.Common.Controls.HorizontalLine horizontalLine1;
        private ZalsaRen.Common.Controls.WizardHeader wizardHeader1;
        private ZalsaRen.Common.Controls.TextBoxEx textBoxEx1;
        private ZalsaRen.Common.Controls.LabelEx labelEx1;
        private System.ComponentModel.IContainer components = null;
    }
}
