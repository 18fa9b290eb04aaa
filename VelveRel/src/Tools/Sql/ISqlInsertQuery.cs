/*
 * Builds the insert SQL text for a given object.
 */
using VelveRel.ApiBase;

namespace VelveRel.Tools.Sql
{
	public interface ISqlInsertQuery<T> where T:IBaseObject
	{
		string CreateSqlQuery(T Obj);
	}
}
