/*
 * Selects persons linked to a given object as its direct parent or as its root. It uses the same
 * link join as the dossier and building variants, adds no WHERE clause of its own, and maps rows
 * with the generic person mapper.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Personnes;
using VelveRel.Inot.Domain.Person;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{

    internal class SqlSelectQueryPersonParentObjet : SqlSelectQueryPersonBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryPersonParentObjet";
            }
        }

        private long _identifiant = 0;

        public SqlSelectQueryPersonParentObjet(long identifiant)
            : base()
        {
            _identifiant = identifiant;
        }

        protected override string QueryFrom
        {
            get
            {
                // Matches link rows whose parent or root is the person and whose child is
                // parameter 0. A person that is both the parent and the root of one row joins that
                // row once.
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
                // Never null, because base.QueryWhere is a concatenation. Only the person
                // entity-code filter applies.
                return base.QueryWhere == null ? "" : base.QueryWhere;
            }
        }
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Objets.GetFieldsType("objId"), SqlFormater.Format((decimal)_identifiant)));
        }

        /// <summary>
        /// Maps rows through the PersonBase generic mapper, unlike the by-id query, which chooses a
        /// mapper from a flag.
        /// </summary>
        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                return new PersonneBaseDatabaseMapper<PersonBase>();
            }
        }
    }
}
