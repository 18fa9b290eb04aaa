/*
 * Selects the dossiers linked to a given object as its direct parent or as its root. QueryFrom
 * joins the link table to the dossier, and QueryWhere adds a fixed BO id. AddFieldsTypeAndValues
 * supplies the object id as parameter 0.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectQueryDossierParentObjet : SqlSelectQueryDossierBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryDossierParentObjet";
            }
        }

        private long _identifiant = 0;

        public SqlSelectQueryDossierParentObjet(long identifiant)
            : base()
        {
            _identifiant = identifiant;
        }

        protected override string QueryFrom
        {
            get
            {
                // A link row matches when the dossier is its parent or its root and its child is
                // parameter 0. For a row (parent A, root R, child X), searching X returns both A
                // and R if both are dossiers. A dossier that is both parent and root of one row
                // joins that row once.
                return base.QueryFrom
                    + " INNER JOIN " + _dbTableLien.TableNameWithAlias
                        + " ON (" + _dbTableLien.BuildNameWithAlias("linParentObjId") + "=" + _dbTable.ObjIdColumnNameWithAlias
                            + " OR " + _dbTableLien.BuildNameWithAlias("linRootObjId") + "=" + _dbTable.ObjIdColumnNameWithAlias + " )"
                        + "AND " + _dbTableLien.BuildNameWithAlias("linChildObjId") + "=" + BuildSqlFieldParameterName(0);
            }
        }

        protected override string QueryWhere
        {
            get
            {
                return base.QueryWhere + " AND " + _dbTableObject.BuildNameWithAlias("objBOId") + "='FROT'";
            }
        }
        /// <summary>
        /// The long id is widened to decimal without loss, and its type comes from Objets.objId.
        /// </summary>
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Objets.GetFieldsType("objId"), SqlFormater.Format((decimal)_identifiant)));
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
