/*
 * Describes a database table: its name, unique id column, an optional settable alias and a SQL
 * type per field, plus helpers that produce alias-qualified forms of one name or a list of names.
 */
using System.Collections.Generic;

namespace VelveRel.Tools.Sql
{
	public interface IDbTable
	{
		FieldsSqlTypesDictionnary FieldsNameSqlType { get; }
		string TableName { get; }
		string UniqueIdColumnName { get; }
		string UniqueIdColumnNameWithAlias { get; }

		string AliasTableName { get; set; }
		string TableNameWithAlias { get; }


		string BuildNameWithAlias(string Name);
		List<string> BuildNamesWithAlias(List<string> Names);
	}
}
