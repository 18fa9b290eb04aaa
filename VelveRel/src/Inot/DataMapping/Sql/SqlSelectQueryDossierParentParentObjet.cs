/*
 * Selects dossiers that are the root of a link whose child is, in turn, the root of a link to the
 * given object. Two link-table instances form this chain, and the given object id fills parameter
 * 0.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class SqlSelectQueryDossierParentParentObjet : SqlSelectQueryDossierBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryDossierParentParentObjet";
            }
        }

        private long _identifiant = 0;
        /// <summary>
        /// Second link-table instance with its own alias, created in the constructor after the base
        /// class aliases, because the link table is joined twice.
        /// </summary>
        protected DbTables.Liens child = new DbTables.Liens();

        public SqlSelectQueryDossierParentParentObjet(long identifiant)
            : base()
        {
            _identifiant = identifiant;
            child.AliasTableName = CreateTableAlias();
        }

        protected override string QueryFrom
        {
            get
            {
                // In the first link row the dossier is the root. In the second row, the root
                // equals the first row's child and the child is parameter 0. Unlike the Alt
                // variant, this join matches on linRootObjId rather than linParentObjId and does
                // not filter the middle object's entity code.
                return base.QueryFrom
                    + @" 
INNER JOIN " + _dbTableLien.TableNameWithAlias + @" ON " + _dbTableLien.BuildNameWithAlias("linRootObjId") + "=" + _dbTable.ObjIdColumnNameWithAlias
                        + @"
INNER JOIN " + child.TableNameWithAlias + @" ON " + child.BuildNameWithAlias("linRootObjId") + "=" + _dbTableLien.BuildNameWithAlias("linChildObjId") + @" 
            AND " + child.BuildNameWithAlias("linChildObjId") + "=" + BuildSqlFieldParameterName(0);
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
        /// The object id is widened to decimal and typed as Objets.objId.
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
