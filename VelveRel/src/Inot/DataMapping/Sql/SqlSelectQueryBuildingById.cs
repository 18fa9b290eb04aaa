/*
 * Builds the select for one building by object id, adding a single condition to the inherited
 * building query. QueryWhere names parameter 0 and AddFieldsTypeAndValues supplies its only value,
 * so the two must change together.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Immeubles;
using VelveRel.Inot.DataMapping.Personnes;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{

    /// <summary>
    /// Fetches one building by object id.
    /// </summary>
    internal class SqlSelectQueryBuildingById : SqlSelectQueryBuildingBase
    {
        /// <summary>
        /// The key does not vary with the id, which stays out of the SQL text and travels only as
        /// parameter 0.
        /// </summary>
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryBuildingById";
            }
        }

        private long _identifiant = 0;
        private bool physique;

        public SqlSelectQueryBuildingById(long identifiant, bool physique)
            : base()
        {
            this.physique = physique;
            _identifiant = identifiant;
        }

        protected override string QueryWhere
        {
            get
            {
                // Appends to the inherited condition rather than replacing it.
                return base.QueryWhere + " AND  " + _dbTableObject.BuildNameWithAlias("objId") + "=" + BuildSqlFieldParameterName(0);
            }
        }

        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            // For example, id 42 is cast to decimal 42 before formatting, and its SQL type is
            // taken from the immObjId field.
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Immeubles.GetFieldsType("immObjId"), SqlFormater.Format((decimal)_identifiant)));
        }

        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                return new ImmeubleBaseDatabaseMapper();
            }
        }

    }
}
