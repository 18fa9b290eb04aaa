/*
 * Base for building queries. It adds a link-table instance whose alias is created after the
 * aliases made by the base constructors.
 */
using static VelveRel.Inot.Configuration.BOProperties.BO;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal abstract class SqlSelectQueryBuildingBase : SqlSelectQueryBOInotBase<Immeuble, DbTables.Immeubles>
    {
        protected DbTables.Liens _dbTableLien = new DbTables.Liens();

        public SqlSelectQueryBuildingBase()
            : base()
        {
            _dbTableLien.AliasTableName = CreateTableAlias();
        }

    }
}
