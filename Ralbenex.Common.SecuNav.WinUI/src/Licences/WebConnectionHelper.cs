using System;
using System.IO;
using System.Xml.Serialization;
using Ralbenex.Common.Web;

namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
	/// <summary>
	/// Garde le paramétrage du proxy (adresse, identifiants) de l'utilisateur, en XML dans son dossier
	/// d'application (Ralbenex\ParametrageProxy.xml).
	/// </summary>
	internal class WebConnectionHelper
	{
		private static string Fichier
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ralbenex", "ParametrageProxy.xml"); }
		}

		/// <summary>Le paramétrage enregistré, null s'il n'y en a pas.</summary>
		public ParametrageProxy RecupererParametrageProxy()
		{
			if (!File.Exists(Fichier)) return null;
			using (FileStream f = File.OpenRead(Fichier))
				return (ParametrageProxy)new XmlSerializer(typeof(ParametrageProxy)).Deserialize(f);
		}

		public void EnregistrerParametrageProxy(ParametrageProxy parametrage)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Fichier));
			using (FileStream f = File.Create(Fichier))
				new XmlSerializer(typeof(ParametrageProxy)).Serialize(f, parametrage);
		}
	}
}
