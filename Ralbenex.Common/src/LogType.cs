namespace Ralbenex.Common
{
	/// <summary>
	/// Type d'un log. Les valeurs sont celles de System.Diagnostics.EventLogEntryType, vers lequel Log les convertit ;
	/// les autres noms sont des synonymes employés par les différents modules.
	/// </summary>
	public enum LogType
	{
		Error = 1,
		ERROR = Error,
		error = Error,
		Erreur = Error,
		Erreurs = Error,
		Warning = 2,
		WARNING = Warning,
		Avertissements = Warning,
		Information = 4,
		Info = Information,
		Infos = Information,
		Informatif = Information,
		Log = Information,
		Technique = Information,
		Debug = Information
	}
}
