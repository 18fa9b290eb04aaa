/*
 * Reads one person by object id. The physique flag does not change the SQL; it only selects which
 * mapper DbMapperTable returns.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Personnes;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{

    internal class SqlSelectQueryPersonById : SqlSelectQueryPersonBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryPersonById";
            }
        }

        private long _identifiant = 0;
        private bool physique;

        public SqlSelectQueryPersonById(long identifiant, bool physique)
            : base()
        {
            this.physique = physique;
            _identifiant = identifiant;
        }

        protected override string QueryWhere
        {
            get
            {
                // Appended to the person entity-code filter. Parameter 0 is the person's object
                // id.
                return base.QueryWhere + " AND  " + _dbTableObject.BuildNameWithAlias("objId") + "=" + BuildSqlFieldParameterName(0);
            }
        }

        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            // The long id is widened to decimal, and the parameter type comes from the person
            // table's perObjId field.
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Personnes.GetFieldsType("perObjId"), SqlFormater.Format((decimal)_identifiant)));
        }

        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                // The cast gives both branches of the conditional one common type. true picks
                // PersonnePhysiqueDatabaseMapper and false picks PersonneMoraleDatabaseMapper.
                return physique ? (IDatabaseMapperBase)new PersonnePhysiqueDatabaseMapper() : new PersonneMoraleDatabaseMapper();
            }
        }
    }
}
