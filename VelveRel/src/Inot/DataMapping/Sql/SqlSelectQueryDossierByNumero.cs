/*
 * Selects a dossier by its number. It extends the base entity-code filter with a fixed BO id
 * literal and a test of folNUMF against parameter 0, which AddFieldsTypeAndValues fills with the
 * given number.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{

    internal class SqlSelectQueryDossierByNumero : SqlSelectQueryDossierBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryDossierByNumero";
            }
        }

        /// <summary>
        /// The constructor always replaces this initial value with its argument, null included.
        /// </summary>
        private string _numero = "0";

        public SqlSelectQueryDossierByNumero(string numeroDeDossier)
            : base()
        {
            _numero = numeroDeDossier;
        }

        protected override string QueryWhere
        {
            get
            {
                return base.QueryWhere
                    + " AND " + _dbTableObject.BuildNameWithAlias("objBOId") + "='FROT'"
                    + " AND " + _dbTable.BuildNameWithAlias("folNUMF") + "=" + BuildSqlFieldParameterName(0);
            }
        }

        /// <summary>
        /// The number is passed as a string parameter and is not written into the SQL text.
        /// </summary>
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Dossiers.GetFieldsType("folNUMF"), SqlFormater.Format(_numero)));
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
