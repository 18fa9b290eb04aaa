/*
 * Finds dossiers by a full-text match on the object's uppercase searching name, limited to a fixed
 * BO id and the dossier entity code. The search text supplied by AddFieldsTypeAndValues fills
 * parameter 0.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectQueryDossierBySearchingName : SqlSelectQueryDossierBase
    {
        private string _intitule = string.Empty;

        public SqlSelectQueryDossierBySearchingName(string intitule)
            : base()
        {
            _intitule = intitule;
        }
        protected override string QueryWhere
        {
            get
            {
                // CONTAINS is a full-text predicate whose search condition is parameter 0, so the
                // user text never enters the SQL string itself.
                return base.QueryWhere
                    + " AND " + _dbTableObject.BuildNameWithAlias("objBOId") + "='FROT'"
                    + " AND CONTAINS (" + _dbTableObject.BuildNameWithAlias("objUppercaseSearchingName") + "," + BuildSqlFieldParameterName(0) + ")";
            }
        }

        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryDossierBySearchingName";
            }
        }

        /// <summary>
        /// FormatFullTextQuery, not Format, turns the raw title into the value that CONTAINS
        /// receives. The parameter type comes from the objUppercaseSearchingName field.
        /// </summary>
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Objets.GetFieldsType("objUppercaseSearchingName"), SqlFormater.FormatFullTextQuery(_intitule)));
        }

        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                return new DossierDatabaseMapper();
            }
        }
    }
}
