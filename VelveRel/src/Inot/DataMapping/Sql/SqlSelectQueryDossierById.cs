/*
 * Selects a dossier by object id and, optionally, by BO id. QueryWhere appends the id test and,
 * when a BO id was given, a BO id test. AddFieldsTypeAndValues supplies the id as parameter 0 and
 * the BO id as parameter 1.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectQueryDossierById : SqlSelectQueryDossierBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryDossierById";
            }
        }

        private uint _identifiant = 0;
        private string _boId = string.Empty;

        public SqlSelectQueryDossierById(uint identifiant, string BoId = "")
            : base()
        {
            _identifiant = identifiant;
            _boId = BoId;
        }

        protected override string QueryWhere
        {
            get
            {
                // A null, empty or whitespace BO id drops the second test. For example, BoId "  "
                // leaves only the entity-code test and the id test.
                return base.QueryWhere + " AND " + _dbTable.ObjIdColumnNameWithAlias
                    + "=" + BuildSqlFieldParameterName(0) + " "
                    + (string.IsNullOrWhiteSpace(_boId) ? "" : " AND " + _dbTableObject.BuildNameWithAlias("objBOId") + "=" + BuildSqlFieldParameterName(1));
            }
        }

        /// <summary>
        /// Both values are added in every case, but parameter 1 appears in the SQL text only when
        /// _boId is not blank. Both types come from the dossier table's field definitions.
        /// </summary>
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Dossiers.GetFieldsType("folObjId"), SqlFormater.Format(_identifiant)));
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Dossiers.GetFieldsType("folBOId"), SqlFormater.Format(_boId)));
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
