namespace Ralbenex.Common.SecuNav.WinUI
{
	public partial class SecuNavLoginBaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// User login control
		/// </summary>
		protected UCSecuNavLogin LoginControl;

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

		/// <summary>
		/// Methode de génération du code du windows designer
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecuNavLoginBaseForm));
			this.LoginControl = new Ralbenex.Common.SecuNav.WinUI.UCSecuNavLogin();
			this.SuspendLayout();
			// 
			// LoginControl
			// 
			this.LoginControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LoginControl.Location = new System.Drawing.Point(5, 7);
			this.LoginControl.Name = "LoginControl";
			this.LoginControl.Size = new System.Drawing.Size(371, 121);
			this.LoginControl.TabIndex = 0;
			this.LoginControl.LoginAnnule += new System.EventHandler(this.LoginControl_LoginAnnulé);
			this.LoginControl.UtilisateurAuthentifie += new System.EventHandler(this.LoginControl_UtilisateurAuthentifié);
			// 
			// SecuNavLoginForm
			// 
			this.ClientSize = new System.Drawing.Size(380, 133);
			this.Controls.Add(this.LoginControl);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SecuNavLoginBaseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ouverture de session RALBENEX";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SecuNavLoginForm_FormClosing);
			this.ResumeLayout(false);

		}
	}
}
