/*
 * Selects every system user, sorted by unique id in ascending order and mapped through a system
 * user database mapper. No parameters are bound.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.InotSystem;
using VelveRel.Inot.Domain.InotSystem;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectSysQuerySystemUserList : SqlSelectQueryLinkedToObject<SystemUser, DbTables.SystemUser>
    {
        protected override string QueryCacheKey => nameof(SqlSelectSysQuerySystemUserList);

        public SqlSelectSysQuerySystemUserList() : base()
        {
        }

        protected override string QueryOrder
        {
            get
            {
                // Sorting on the unique id gives the same row order each time the query runs.
                return _dbTable.UniqueIdColumnNameWithAlias + " ASC";
            }
        }

        public override IDatabaseMapperBase DbMapperTable => new SysUserDatabaseMapper();

        /// <summary>
        /// Adds no parameter values, because this list query has nothing to bind.
        /// </summary>
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<VelveRel.Tools.Sql.SqlDataType, string>> FieldsTypesAndValues)
        {
        }
    }
}
