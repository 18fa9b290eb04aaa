/*
 * Builds a query for the dossier two link steps above a given object, reached through an
 * intermediate parent object whose objBOEntId is neither 'P' nor 'I'. It extends the dossier base
 * query, which already joins the object table to the dossier table and filters on the dossier
 * entity code. QueryFrom adds two link-table joins and one object-table join. QueryWhere adds a
 * fixed BO id test, and AddFieldsTypeAndValues supplies the given object id as parameter 0.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal class AltSqlSelectQueryDossierParentParentObjet : SqlSelectQueryDossierBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "AltSqlSelectQueryDossierParentParentObjet";
            }
        }

        private long _identifiant = 0;
        /// <summary>
        /// A second link-table instance with its own alias is needed because the link table is
        /// joined twice.
        /// </summary>
        protected DbTables.Liens child = new DbTables.Liens();
        /// <summary>
        /// Object-table instance for the intermediate parent, kept apart from _dbTableObject, which
        /// already aliases the dossier's own object row.
        /// </summary>
        protected DbTables.Objets parent = new DbTables.Objets();

        public AltSqlSelectQueryDossierParentParentObjet(long identifiant)
            : base()
        {
            _identifiant = identifiant;
            child.AliasTableName = CreateTableAlias();
            parent.AliasTableName = CreateTableAlias();
        }

        /// <summary>
        /// The chain has three links. The first link row has the dossier as root. The second row
        /// has parameter 0 as child and the first row's child as parent. That parent must be an
        /// object whose entity code is not 'P' or 'I'.
        /// </summary>
        protected override string QueryFrom
        {
            get
            {
                return base.QueryFrom
                    + @" 
INNER JOIN " + _dbTableLien.TableNameWithAlias + @" ON " + _dbTableLien.BuildNameWithAlias("linRootObjId") + "=" + _dbTable.ObjIdColumnNameWithAlias
                        + @"
INNER JOIN " + child.TableNameWithAlias + @" ON " + child.BuildNameWithAlias("linParentObjId") + "=" + _dbTableLien.BuildNameWithAlias("linChildObjId") + @"             AND " + child.BuildNameWithAlias("linChildObjId") + "=" + BuildSqlFieldParameterName(0)
                        + @" 
INNER JOIN " + parent.TableNameWithAlias + @" ON " + child.BuildNameWithAlias("linParentObjId") + "=" + parent.BuildNameWithAlias("objId") + @"                          AND " + parent.BuildNameWithAlias("objBOEntId") + "<> 'P' AND " + parent.BuildNameWithAlias("objBOEntId") + "<> 'I' ";
            }
        }

        protected override string QueryWhere
        {
            get
            {
                return base.QueryWhere + " AND " + _dbTableObject.BuildNameWithAlias("objBOId") + "='FROT'";
            }
        }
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
