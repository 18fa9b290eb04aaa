namespace Ralbenex.Common.Data
{
	/// <summary>
	/// Members carry implicit values from zero in declaration order, so new modes go at the end if
	/// values are stored or compared numerically.
	/// </summary>
	public enum CompareMode
	{
		Equals,
		StartsWith,
		Contains,
		EndsWith,
		NotEqual,
		Greater,
		Less,
		FreeSQL,
		In,
		NotIn,
		GreaterOrEqual,
		LessOrEqual,
		NullOrEmpty,
		NotNullOrEmpty,
		// Other names that callers use for the same modes.
		Equal = Equals,
		Different = NotEqual
	}

	public enum DatabaseLanguage
	{
		FoxPro,
		Access,
		SqlServer,
		MySql
	}

	public enum DatabaseProvider
	{
		SqlClient,
		OleDb,
		Odbc
	}

	public enum LogicalOperation
	{
		And,
		Or
	}

	public enum CriteriaOptimizeMode
	{
		None,
		Readonly,
		NoResult,
		MultipleResults
	}

	/// <summary>
	/// Values count up from zero in order; inserting a member shifts every later one, including
	/// Count and Suivi.
	/// </summary>
	public enum CriteriaFetchOptions
	{
		Normal,
		OptimizeForDisplay,
		OptimizeForDisplay2,
		OptimizeForDisplay3,
		OptimizeForDisplay4,
		OptimizeForDisplay5,
		OptimizeForDisplay6,
		OptimizeForDisplay7,
		OptimizeForDisplay8,
		OptimizeForDisplay9,
		OptimizeForDisplay10,
		SpecialJoin,
		SpecialJoin1,
		SpecialJoin2,
		SpecialJoin3,
		SpecialJoin4,
		SpecialJoin5,
		Count,
		Suivi,
		NoTimestamp
	}
}
