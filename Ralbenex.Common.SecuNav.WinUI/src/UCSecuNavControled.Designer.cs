namespace Ralbenex.Common.SecuNav.WinUI
{
    partial class UCSecuNavControled
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCSecuNavControled
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCSecuNavControled";
            this.Load += new System.EventHandler(this.UCSecuNavControled_Load);
            this.ResumeLayout(false);
        }
    }
}
