/*
 * Selects buildings linked to a given object as its direct parent or as its root. It uses the same
 * link join as the dossier version, but has no BO id filter and maps rows with the building
 * mapper.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Immeubles;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectQueryImmeubleParentObjet : SqlSelectQueryBuildingBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryImmeubleParentObjet";
            }
        }

        private long _identifiant = 0;

        public SqlSelectQueryImmeubleParentObjet(long identifiant)
            : base()
        {
            _identifiant = identifiant;
        }

        protected override string QueryFrom
        {
            get
            {
                // Matches link rows whose parent or root is the building and whose child is
                // parameter 0.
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
                // base.QueryWhere is a string concatenation, so it is never null here, and the
                // result is the building entity-code filter alone.
                return base.QueryWhere == null ? "" : base.QueryWhere;
            }
        }
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Objets.GetFieldsType("objId"), SqlFormater.Format((decimal)_identifiant)));
        }

        /// <summary>
        /// A new mapper is created on each read. DbMappers in the linked-object base places it
        /// after the object mapper.
        /// </summary>
        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                return new ImmeubleBaseDatabaseMapper();
            }
        }
    }
}
