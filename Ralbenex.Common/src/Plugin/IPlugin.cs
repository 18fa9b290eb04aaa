using System.Collections.Generic;

namespace Ralbenex.Common.Plugin
{
	/// <summary>
	/// Plugin métier décrit dans la section "pluginsSection" du fichier de configuration
	/// </summary>
	public interface IPlugin
	{
		/// <summary>
		/// Exécute une action ou lit un paramètre décrits par inParams ; outParams porte les valeurs transmises
		/// </summary>
		List<StringPair> Execute(List<StringPair> inParams, List<StringPair> outParams);

		string ObtientLibelleCodeAffichage(string code);

		string ObtientNomServeurDonnees();

		string ObtientNomBaseDonnees();
	}

	/// <summary>
	/// Interface graphique d'un plugin (un contrôle Windows Forms)
	/// </summary>
	public interface IPluginUI
	{
		/// <summary>
		/// Charge les données ; appelé hors du thread graphique
		/// </summary>
		void PrechargeDonnees();

		/// <summary>
		/// Affiche les données préchargées ; appelé sur le thread graphique
		/// </summary>
		void AppliqueDonneesAffichage();
	}
}
