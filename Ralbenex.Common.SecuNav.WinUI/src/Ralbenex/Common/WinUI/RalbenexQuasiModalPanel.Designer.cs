using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    public partial class RalbenexQuasiModalPanel<T>
    {
        /// <summary>Crée la boîte (ucBox) qui reçoit le contenu du panneau.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucBox = new T();
            this.SuspendLayout();
            this.ucBox.Size = new Size(400, 300);
            this.Controls.Add(this.ucBox);
            this.Dock = DockStyle.Fill;
            this.ResumeLayout(false);
        }

        /// <summary>Déplace la boîte en suivant la souris tant que le bouton reste enfoncé sur son en-tête.</summary>
        private void PanelTop_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = this.ucBox.Location;
            p.Offset(e.X - this._mouseDownPoint.X, e.Y - this._mouseDownPoint.Y);
            this.ucBox.Location = p;
            this.Invalidate();
        }

        /// <summary>Affiche le panneau, sa boîte centrée, au dessus de son parent.</summary>
        public void DoShow()
        {
            this.Initialiser();
            if (this.Parent != null)
            {
                this.Bounds = this.Parent.ClientRectangle;
                this.ucBox.Location = new Point(System.Math.Max(0, (this.Width - this.ucBox.Width) / 2), System.Math.Max(0, (this.Height - this.ucBox.Height) / 2));
            }
            this.Visible = true;
            this.BringToFront();
            this.ucBox.Focus();
        }

        public static U Creer<U>(Control parent) where U : RalbenexQuasiModalPanel<T>, new()
        {
            return Creer<U>(parent, _defaultAssombritFond, _defaultCouleurVoileFond, null, false);
        }
    }
}
