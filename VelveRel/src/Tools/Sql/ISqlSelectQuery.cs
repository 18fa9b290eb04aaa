/*
 * Builds the select SQL text and lists the mappers that fill each result row.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;

namespace VelveRel.Tools.Sql
{
	public interface ISqlSelectQuery
	{
		string CreateSqlQuery();

		IList<IDatabaseMapperBase> DbMappers { get; }
	}
}
