/*
 * Keeps an in-memory map from alias keys to values. LoadAliasFromDataBase fills the map once, and
 * GetAlias reads it afterwards. Loading first asks the database service for parameter group 2. If
 * that call throws, or its result has no "Documents" key, the whole map is rebuilt from Alias.xml
 * in the API's ServerOfficeDirectoryPath, so a partial database result is replaced rather than
 * merged. GetAlias returns an empty string for any key that is not loaded, including before any
 * load has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using VelveRel.Inot.Configuration;

namespace VelveRel.Inot.Services
{
	internal class AliasService
	{
		#region private properties
		private readonly ILogger LogMgr;
		/// <summary>
		/// Starts empty so GetAlias answers string.Empty before any load. Each load replaces this
		/// reference rather than clearing the existing dictionary.
		/// </summary>
		private IDictionary<string, string> _aliasList = new Dictionary<string,string>();
		#endregion //private properties

		#region ctors
		public AliasService(ILoggerFactory factory)
		{
			LogMgr = factory.CreateLogger<AliasService>();
		}
		#endregion //ctors


		#region public methods
		/// <summary>
		/// Méthode qui remplit la liste des alias depuis les parametres de la base de données.
		/// Si la liste est incomplet, charge la liste par le fichier xml
		/// </summary>
		internal void LoadAliasFromDataBase(InotApi currentInotApi)
		{
			try
			{
				_aliasList = currentInotApi.dbService.GetParametres(2); // recup par la table tParameter
				// The presence of "Documents" is the only completeness check, so a database map
				// that has it is kept even when other keys are missing.
				if (!_aliasList.ContainsKey("Documents"))
				{
					LogMgr.LogWarning("chargement des alias KO depuis la bdd, chargement depuis le xml");
					LoadAliasFromXml(currentInotApi);
				}
				else
					LogMgr.LogTrace("alias ok from DB");
			}
			catch (Exception ex)
			{
				LogMgr.LogWarning(ex, "chargement alias par DB échouée. Test avec xml");
				LoadAliasFromXml(currentInotApi);
			}
		}

		#endregion //public methods

		#region private methods
		/// <summary>
		/// Méthode qui remplit la liste des alias par les xml iNot.
		/// </summary>
		private bool LoadAliasFromXml(InotApi currentInotApi)
		{
			// Reset before the file check, so a missing or unreadable file leaves the map empty
			// instead of keeping the database result.
			_aliasList = new Dictionary<string, string>();
			string filepath = Path.Combine(currentInotApi.ServerOfficeDirectoryPath, "Alias.xml");

			// A missing file returns false with an empty map and writes no log entry.
			if (!File.Exists(filepath))
			{
				return false;
			}

			XmlReader reader = null;
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(AliasList));

				LogMgr.LogDebug("loading alias.xml from path " + filepath);
				// With XmlResolver set to null, external entities and DTD references in the file
				// are not resolved.
				reader = new XmlTextReader(filepath) { XmlResolver = null };

				AliasList list = serializer.Deserialize(reader) as AliasList;

				foreach (AliasItem item in list.Items)
				{
					// Duplicate keys in the file do not throw: a later item overwrites an earlier
					// one. For example, two "Scan" entries leave the second value.
					if (_aliasList.ContainsKey(item.Key))
						_aliasList[item.Key] = item.Value;
					else
						_aliasList.Add(item.Key, item.Value);
				}
				LogMgr.LogDebug("parsed alias.xml = " + string.Join(",", _aliasList.ToList().Select(k => k.Key + "=" + k.Value + "\n")));
			}
			catch (Exception ex)
			{
				LogMgr.LogError(ex, "Chargement par alias.xml échoué");
				return false;
			}
			finally
			{
				// Closed in finally so the file handle is released whether deserialization
				// succeeded or threw.
				if (reader != null)
					reader.Close();
			}
			return true;
		}
		#endregion //private methods

		#region Alias public methods
		/// <summary>
		/// Returns string.Empty rather than null for unknown keys. BoService tests this result with
		/// IsNullOrEmpty to decide when to fall back to the object id as the subfolder.
		/// </summary>
		public string GetAlias(string aliasKey)
		{
			if (_aliasList.ContainsKey(aliasKey)) return _aliasList[aliasKey];
			else return string.Empty;
		}
		#endregion //Alias public methods
	}
}
