/*
 * Modal dialog that edits one object through a PropertyEditorControl filling the form. Changes go
 * straight into the object through the panel's bindings, so closing does not undo them. OK sets
 * DialogResult.OK, while Fermer just closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace ZalsaRen.Common.Controls.PropertyEditor
{
    public class PropertyEditorItemForm : WinnotForm
    {
        private ToolStrip toolStrip1;
        private ToolStripIconButton tbCancel;
        private PropertyEditorControl propertyEditorControl1;
        private ToolStripIconButton toolStripIconButton1;
        private System.ComponentModel.IContainer components = null;

        public PropertyEditorItemForm(object item)
        {
            InitializeComponent();
            DwmExtendFrameIntoToolstrip(toolStrip1);
            // The panel builds its editors here, before the form is shown, using its designer
            // width; anchors then handle later resizing.
            propertyEditorControl1.BindObject(item);
        }

        private void tbCancel_Click(object sender, EventArgs e)
        {
            Close();

        }

        private void toolStripIconButton1_Click(object sender, EventArgs e)
        {
            // Set before Close so that ShowDialog returns OK, unlike the Fermer button.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Code généré par le Concepteur de composants

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripIconButton1 = new ToolStripIconButton();
            this.tbCancel = new ToolStripIconButton();
            this.propertyEditorControl1 = new PropertyEditorControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripIconButton1,
            this.tbCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(448, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";


            this.toolStripIconButton1.ImageIndex = 0;
            this.toolStripIconButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripIconButton1.Name = "toolStripIconButton1";
            this.toolStripIconButton1.Size = new System.Drawing.Size(43, 22);
            this.toolStripIconButton1.Text = "OK";
            this.toolStripIconButton1.Click += new System.EventHandler(this.toolStripIconButton1_Click);

            // 
            // tbCancel
            // 
            this.tbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tbCancel.ImageIndex = 2;
            this.tbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.Size = new System.Drawing.Size(64, 22);
            this.tbCancel.Text = "Fermer";
            this.tbCancel.ToolTipText = "Fermer";
            this.tbCancel.Click += new System.EventHandler(this.tbCancel_Click);

            // 
            // propertyEditorControl1
            // 
            this.propertyEditorControl1.AutoScroll = true;
            this.propertyEditorControl1.Columns = 1;
            this.propertyEditorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyEditorControl1.Location = new System.Drawing.Point(0, 25);
            this.propertyEditorControl1.Name = "propertyEditorControl1";
            this.propertyEditorControl1.Size = new System.Drawing.Size(448, 357);
            this.propertyEditorControl1.TabIndex = 3;
            // 
            // PropertyEditorItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 382);
            this.Controls.Add(this.propertyEditorControl1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "PropertyEditorItemForm";
            this.Text = "Elément";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
