/*
 * Reads a bare object row by id from the object table alone. It maps the row with only the generic
 * object mapper and applies no entity join or entity-code filter.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.Domain;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectQueryObjectById : SqlSelectQueryWithParametersBase<InotObject, DbTables.Objets>
    {

        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryObjectById";
            }
        }

        private long _identifiant = 0;

        public SqlSelectQueryObjectById(long identifiant)
            : base()
        {
            _identifiant = identifiant;
        }

        protected override string QueryWhere
        {
            get
            {
                // The column is written without an alias. Only the object table is read, so the
                // name is unambiguous.
                return "objId=" + BuildSqlFieldParameterName(0);
            }
        }
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            // The long id is widened to decimal and typed as Objets.objId to fill parameter 0.
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Objets.GetFieldsType("objId"), SqlFormater.Format((decimal)_identifiant)));
        }

        public override IList<IDatabaseMapperBase> DbMappers
        {
            get
            {
                return new List<IDatabaseMapperBase>() { new InotObjectDatabaseMapper<InotObject>() };
            }
        }
    }
}
