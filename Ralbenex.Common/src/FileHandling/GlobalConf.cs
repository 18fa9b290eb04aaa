using System;
using System.Configuration;
using System.IO;

namespace Ralbenex.Common.FileHandling
{
	/// <summary>
	/// Configuration globale du poste, partagée par les applications : un fichier au format .config (section appSettings)
	/// dont le chemin est donné par le paramètre d'application "GlobalConfPath", sinon Ralbenex\GlobalConf.config
	/// dans le dossier des données communes.
	/// </summary>
	public static class GlobalConf
	{
		private static readonly object _verrou = new object();

		public static string FilePath
		{
			get
			{
				string chemin = RalbenexConfManager.GetAppSetting("GlobalConfPath");
				if (!string.IsNullOrEmpty(chemin))
					return chemin;
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Ralbenex"), "GlobalConf.config");
			}
		}

		/// <summary>
		/// Valeur de la clé, ou null si elle est absente
		/// </summary>
		public static string GetValue(string key)
		{
			lock (_verrou)
			{
				KeyValueConfigurationElement element = OpenConfiguration().AppSettings.Settings[key];
				return element == null ? null : element.Value;
			}
		}

		/// <summary>
		/// Valeurs d'une clé à plusieurs valeurs séparées par des ';' ; tableau vide si la clé est absente
		/// </summary>
		public static string[] GetMultiValues(string key)
		{
			string value = GetValue(key);
			if (string.IsNullOrEmpty(value))
				return new string[0];
			return value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static void SetValue(string key, string value)
		{
			lock (_verrou)
			{
				Configuration conf = OpenConfiguration();
				if (conf.AppSettings.Settings[key] != null)
					conf.AppSettings.Settings[key].Value = value;
				else
					conf.AppSettings.Settings.Add(key, value);
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(conf.FilePath)));
				conf.Save(ConfigurationSaveMode.Modified);
			}
		}

		private static Configuration OpenConfiguration()
		{
			ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = FilePath };
			return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
		}
	}
}
