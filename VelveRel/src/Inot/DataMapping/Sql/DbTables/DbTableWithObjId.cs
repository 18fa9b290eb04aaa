/*
 * Table base that declares an object id column and exposes that name with the table alias.
 */
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal abstract class DbTableWithObjId : DbTable
	{
		public abstract string ObjIdColumnName { get; }

		public string ObjIdColumnNameWithAlias { get { return BuildNameWithAlias(ObjIdColumnName); } }
	}
}
