using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
	/// <summary>
	/// Saisie d'un nouveau code client pour la licence : Valider rend le code saisi à la LicenceForm, Annuler
	/// lui rend null (rien ne change).
	/// </summary>
	internal class UCChangementCodeClient : UserControl
	{
		private readonly Label _titre = new Label { Text = "Nouveau code client :", AutoSize = true, Location = new Point(20, 20) };
		private readonly TextBox _code = new TextBox { Location = new Point(20, 45), Width = 250 };
		private readonly Button _valider = new Button { Text = "Valider", Location = new Point(20, 80) };
		private readonly Button _annuler = new Button { Text = "Annuler", Location = new Point(110, 80) };

		public UCChangementCodeClient()
		{
			_valider.Click += (s, e) => Fermer(string.IsNullOrEmpty(_code.Text.Trim()) ? null : _code.Text.Trim());
			_annuler.Click += (s, e) => Fermer(null);
			Controls.AddRange(new Control[] { _titre, _code, _valider, _annuler });
		}

		/// <summary>Repart du code client principal actuel.</summary>
		public void Initialiser()
		{
			CodeClient principal = CodeClient.CodePrincipal;
			_code.Text = principal == null ? string.Empty : principal.Code;
		}

		private void Fermer(string nouveauCode)
		{
			var form = FindForm() as LicenceForm;
			if (form != null) form.FermerChangementCodeClient(nouveauCode);
		}
	}
}
