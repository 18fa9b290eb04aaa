/*
 * Base for person queries. It adds a link-table instance whose alias is created after those of the
 * base constructors, so derived classes can join through it.
 */
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Personnes;
using VelveRel.Inot.Domain.Person;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal abstract class SqlSelectQueryPersonBase : SqlSelectQueryBOInotBase<Inot.Configuration.BOProperties.BO.Personne, DbTables.Personnes>
    {
        protected DbTables.Liens _dbTableLien = new DbTables.Liens();

        public SqlSelectQueryPersonBase()
            : base()
        {
            _dbTableLien.AliasTableName = CreateTableAlias();
        }
    }
}
