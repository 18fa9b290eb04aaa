namespace Ralbenex.Common.WinUI
{
	partial class RalbenexAdvancedTabControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private RalbenexTabControl ralbenexTabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ralbenexTabControl = new Ralbenex.Common.WinUI.RalbenexTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.ralbenexTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// ralbenexTabControl
			// 
			this.ralbenexTabControl.ActiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.ralbenexTabControl.ActiveFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ralbenexTabControl.ConstantTab = true;
			this.ralbenexTabControl.Controls.Add(this.tabPage1);
			this.ralbenexTabControl.Controls.Add(this.tabPage2);
			this.ralbenexTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ralbenexTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.ralbenexTabControl.FirstActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.ralbenexTabControl.FirstInactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(211)))), ((int)(((byte)(237)))));
			this.ralbenexTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ralbenexTabControl.HoverTabFirstBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.ralbenexTabControl.HoverTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ralbenexTabControl.HoverTabLastBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.ralbenexTabControl.HoverTabTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.ralbenexTabControl.InactiveBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.ralbenexTabControl.InactiveFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ralbenexTabControl.ItemSize = new System.Drawing.Size(100, 0);
			this.ralbenexTabControl.LastActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(211)))), ((int)(((byte)(237)))));
			this.ralbenexTabControl.LastInactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(211)))), ((int)(((byte)(237)))));
			this.ralbenexTabControl.Location = new System.Drawing.Point(0, 0);
			this.ralbenexTabControl.Name = "ralbenexTabControl";
			this.ralbenexTabControl.SelectedIndex = 0;
			this.ralbenexTabControl.Size = new System.Drawing.Size(536, 255);
			this.ralbenexTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.ralbenexTabControl.TabCornerStyle = Ralbenex.Common.WinUI.Enumerations.CornerStyle.AngleDroit;
			this.ralbenexTabControl.TabGradientDirection = Ralbenex.Common.WinUI.Enumerations.GradientDirection.Vertical;
			this.ralbenexTabControl.TabGradiented = false;
			this.ralbenexTabControl.TabHeight = 18;
			this.ralbenexTabControl.TabIndex = 0;
			this.ralbenexTabControl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.ralbenexTabControl.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(528, 226);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(528, 226);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			// 
			// RalbenexAdvancedTabControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ralbenexTabControl);
			this.Name = "RalbenexAdvancedTabControl";
			this.Size = new System.Drawing.Size(536, 255);
			this.Load += new System.EventHandler(this.CustomTabControl_Load);
			this.ralbenexTabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion


	}
}
