namespace Ralbenex.Common.Data
{
	/// <summary>
	/// Each state selects one step of exchanging field data.
	/// </summary>
	public enum FieldExchangeState
	{
		GetPrimaryKeys,
		GetRenamedPrimaryKeys,
		GetNames,
		GetValues,
		SetValues,
		GetSqlUpdate,
		GetSqlInsert,
		UpdateCache,
		BuildPrimaryKeysMapping,
		RestoreState,
		// A step that no pass of DatabaseItem runs: 043's Numero tests for it.
		ExchangeBeforeNewInstanceWithReadPermissions
	}
}
