/*
 * Selects the dossiers that are direct children of a given parent object through one link-table
 * join. It maps them with the sub-dossier mapper, and AddFieldsTypeAndValues supplies the parent
 * id.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectQuerySousDossiersByIdParent : SqlSelectQueryDossierBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQuerySousDossiersByIdParent";
            }
        }

        private long _identifiant = 0;

        public SqlSelectQuerySousDossiersByIdParent(long identifiantParent)
            : base()
        {
            _identifiant = identifiantParent;
        }

        protected override string QueryFrom
        {
            get
            {
                // The link row must have the dossier as child and parameter 0 as parent. For
                // parent 42 with link rows (42, 7) and (42, 9), dossiers 7 and 9 are returned if
                // both carry the dossier entity code.
                return base.QueryFrom + " INNER JOIN " + _dbTableLien.TableNameWithAlias + " ON "
                    + _dbTableLien.BuildNameWithAlias("linChildObjId") + "=" + _dbTable.ObjIdColumnNameWithAlias
                        + " AND " + _dbTableLien.BuildNameWithAlias("linParentObjId") + "=" + BuildSqlFieldParameterName(0);
            }
        }
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            // The parent id is widened to decimal and typed as Objets.objId.
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Objets.GetFieldsType("objId"), SqlFormater.Format((decimal)_identifiant)));
        }

        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                return new SousdossierDatabaseMapper();
            }
        }
    }
}
