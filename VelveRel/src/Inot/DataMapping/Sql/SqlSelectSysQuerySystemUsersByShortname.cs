/*
 * Limits the system user list to short names that match a LIKE pattern in either case. The list's
 * order and mapper are reused, and one parameter is bound.
 */
using System.Collections.Generic;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectSysQuerySystemUsersByShortname : SqlSelectSysQuerySystemUserList
    {
		protected string _shortName;
        protected override string QueryCacheKey => nameof(SqlSelectSysQuerySystemUsersByShortname);

        public SqlSelectSysQuerySystemUsersByShortname(string ShortName)
        {
			// A null or blank name leaves _shortName null. Any other name is uppercased to match
			// the UPPER() applied to the column.
			if (!string.IsNullOrWhiteSpace(ShortName))
				_shortName = ShortName.ToUpperInvariant();
		}

		protected override string QueryWhere
		{
			get
			{
                // Parameter index 0 must line up with the single value added in
                // AddFieldsTypeAndValues.
                return "UPPER(" + _dbTable.BuildNameWithAlias(DbTables.SystemUser.SHORTNAME) + ") LIKE " + BuildSqlFieldParameterName(0);
            }
		}

		protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
		{
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.SystemUser.GetFieldsType(DbTables.SystemUser.SHORTNAME), SqlFormater.Format(_shortName)));
        }
    }
}
