/*
 * Form whose background defaults to WhiteSmoke: the constructor sets it and the DefaultValue
 * attribute on the BackColor override matches, so the designer treats it as unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Common.Controls;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	public class BaseForm : System.Windows.Forms.Form
	{
		public BaseForm()
		{
			this.BackColor = Color.WhiteSmoke;
		}
		[DefaultValue(typeof(Color), "WhiteSmoke")]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(642, 400);
			this.Name = "BaseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
