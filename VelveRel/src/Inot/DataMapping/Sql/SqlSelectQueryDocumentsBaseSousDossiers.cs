/*
 * Selects documents that are direct children of a given parent object. QueryFrom joins the link
 * table where the child is the document's object id and the parent is parameter 0.
 * AddFieldsTypeAndValues supplies the parent id for that parameter.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{

    internal class SqlSelectQueryDocumentsBaseSousDossiers : SqlSelectQueryDocumentBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryDocumentsBaseSousDossiers";
            }
        }

        private long _identifiant = 0;
        /// <summary>
        /// Private link-table instance, because the document base class declares none.
        /// </summary>
        private DbTables.Liens _dbTableLien = new DbTables.Liens();

        /// <summary>
        /// Creates the link alias after the base aliases. The id constructor chains here, so the
        /// alias is created once.
        /// </summary>
        public SqlSelectQueryDocumentsBaseSousDossiers()
            : base()
        {
            _dbTableLien.AliasTableName = CreateTableAlias();
        }

        /// <summary>
        /// Without this constructor _identifiant stays 0, and parameter 0 is then 0.
        /// </summary>
        public SqlSelectQueryDocumentsBaseSousDossiers(long identifiantParent)
            : this()
        {
            _identifiant = identifiantParent;
        }
        protected override string QueryFrom
        {
            get
            {
                return base.QueryFrom + " INNER JOIN " + _dbTableLien.TableNameWithAlias + " ON "
                    + _dbTableLien.BuildNameWithAlias("linChildObjId") + "=" + _dbTable.ObjIdColumnNameWithAlias
                        + " AND " + _dbTableLien.BuildNameWithAlias("linParentObjId") + "=" + BuildSqlFieldParameterName(0);
            }
        }
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Objets.GetFieldsType("objId"), SqlFormater.Format((decimal)_identifiant)));
        }
    }
}
