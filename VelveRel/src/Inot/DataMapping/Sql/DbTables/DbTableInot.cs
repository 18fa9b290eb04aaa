/*
 * Table base that adds a business-object id column, typed by a properties class.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    internal abstract class DbTableInot<T> : DbTableWithObjId where T : Configuration.IBOPropertiesInot, new()
	{
		public abstract string BOIdColumnName { get; }
	}
}
