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
		Different = NotEqual,
		EQUALS = Equals, Exact = Equals, Same = Equals,
		Unequal = NotEqual,
		StartWith = StartsWith, Starts = StartsWith, Begins = StartsWith, BeginsWith = StartsWith, BeginBy = StartsWith, LikeBegin = StartsWith,
		Like = Contains,
		GreaterThan = Greater, Superior = Greater,
		LessThan = Less, LowerThan = Less, Inferior = Less,
		GreaterEqual = GreaterOrEqual, GreaterOrEqualThan = GreaterOrEqual, GreaterThanEqual = GreaterOrEqual, GreaterThanOrEqual = GreaterOrEqual, AtLeast = GreaterOrEqual,
		LessThanEqual = LessOrEqual, LessThanOrEqual = LessOrEqual, LowerEqual = LessOrEqual,
		IsIn = In,
		NOT_IN = NotIn, NotInList = NotIn,
		IsEmpty = NullOrEmpty,
		EQUAL = Equals, GREATER_OR_EQUAL = GreaterOrEqual, LOWER = Less,
		// Contains or In, or else a null or empty column (043).
		ContainsOrEmpty = 100,
		IsInOrEmpty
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
		MultipleResults,
		// Further hints that 043's queries pass; like the ones above they select no other SQL.
		Default, FastRead, ForDisplay, HasFetch, IndexOptimized, Instance, JoinOptimized, JoinWithAllArgumentsSpecified, List, Memory, No,
		NoBufferedCallOptimize, NoCount, NoOptimization, OPTIMIZE_COUNT_RECORDS, Optimise, OptimizeForRead, OptimizeForSpeed, OptimizeQuery,
		Performance, RunFast, Singleton, Speed, SpeedUp, UltraFastCursor, UseCursorAdapter, UserDriven, ORA_DoubleArrondi,
		// The hint that 065's search of the latest case files passes.
		DeferredFields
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
		NoTimestamp,
		// The options that 043's entities test in their DBExchange.
		AbstractFields, AdditionalFields1, AdditionalFields2, AllData, AllInformations, AssureKeyReading,
		AssureUniqueKeyReading, BasicInformations, CountOnly, CountTable, Detail, Details, DetailsLevel, DisableCache,
		DisplayClauseOptimization, Distinct, DossierDeCeClient, DossierListCommun, DossierListCommunAvecRef, Dossiers,
		EnableCache, FetchAllFields, FetchAllFieldsWithoutJoin, FetchDenormalizedFields, FirstDepartment, FirstResults,
		ForUpdate, Formalite, Formalite_Acte, Formalite_Document, FullWithComplement, GenerateJoinWithKey, GetCount, GetDepNum,
		GetStandard, IdOnly, IfPossible, IgnoreWhereClause, JoinWithDossierAndSage, JustPrimaryKey, KeysFields, Lazy,
		LazyLoadEnabled, LimitToPKs, ListTable, LoadAllRelatedObjects, LoadFieldsOnly, MacrolangageOptimization,
		MiscellaneousGenericFilter, NoCache, NoCountNoObjectAllFields, NoDistinctOneLevelLifeTime, NoFetch, NoLovs, None,
		OnlyFirstLine, OnlyJoin, OnlyKeys, Parser, PrimaryKeys, ReadOnly, ReadOnlyCursorStream, ReadOnlyStream, RecordCount,
		RowsetSerialisation, RowsetSerialisationWithJoin, RowsetSerialisationWithoutMemo, SelectionOnly, ShortWithJoins,
		SubTable, SubTableJoin, SupplementaryOnly, Table, TableView, UseCountWithAllMessage, UseListWithAllMessage, View,
		WithClause, WithDetails, WithDetails2, WithDetails3, WithDossier,
		// A fetch that builds new objects rather than reusing pooled ones (065's latest case files).
		NewObjectNotInPool,
		// A client read with its link to a deed (asked as Detail) or to a file (asked as IfPossible).
		Acte = Detail, Ados = IfPossible,
		// The full, default fetch under other names.
		All = Normal, Default = Normal
	}
}
