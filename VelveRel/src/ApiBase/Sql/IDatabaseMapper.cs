/*
 * Mapper contracts that copy the reader's current row into an object, untyped through IBaseObject
 * or typed through T, and turn a T into a field-to-value dictionary.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Tools.Sql;

namespace VelveRel.ApiBase.Sql
{
	public interface IDatabaseMapperBase
	{
		void FillFromDB(SqlDataReader source, IBaseObject baseObject);
	}
	public interface IDatabaseMapper<T> : IDatabaseMapperBase where T : IBaseObject
	{
		void InternalFillFromDb(SqlDataReader source, T baseObject);
		FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(T DbObject);
	}

}
