/*
 * Holds the generic base for queries that read an entity row together with its object row, plus
 * two system-table queries. The base joins the object table to the entity table on the object id
 * and selects every object column after the base selection. It then reports two mappers: first the
 * generic object mapper, then the entity mapper that each subclass supplies through DbMapperTable.
 * The two system queries extend the parameter base directly. One reads link types for a BO id as
 * child or as parent, and the other lists system BOs ordered by id.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.Domain;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal abstract class SqlSelectQueryLinkedToObject<K, T> : SqlSelectQueryWithParametersBase<K, T>
        where K : InotObject, new()
        where T : DbTableWithObjId, new()
    {
        /// <summary>
        /// Entity-specific mapper, which DbMappers appends after the object mapper.
        /// </summary>
        public abstract IDatabaseMapperBase DbMapperTable { get; }

        protected T DbTableInot
        {
            get
            {
                return _dbTable;
            }
        }

        /// <summary>
        /// Object-table instance. Its alias is created in this constructor, before any alias made
        /// by a subclass constructor.
        /// </summary>
        protected DbTables.Objets _dbTableObject = new DbTables.Objets();

        public SqlSelectQueryLinkedToObject()
            : base()
        {
            _dbTableObject.AliasTableName = CreateTableAlias();
        }

        public override string CreateSqlQuery()
        {
            return base.CreateSqlQuery();
        }
        protected override string QuerySelect
        {
            get
            {
                // The column list comes from the keys of DbTables.Objets.Fields, so a field added
                // there is also selected here.
                return base.QuerySelect + "," + string.Join(",", _dbTableObject.BuildNamesWithAlias(new List<string>(DbTables.Objets.Fields.Keys)));
            }
        }

        protected override string QueryFrom
        {
            get
            {
                // The object table comes first. Subclasses append their own joins after the
                // trailing space.
                return _dbTableObject.TableNameWithAlias + " INNER JOIN " + _dbTable.TableNameWithAlias + " ON " + _dbTable.ObjIdColumnNameWithAlias + "=" + _dbTableObject.ObjIdColumnNameWithAlias + " ";
            }
        }

        public override IList<IDatabaseMapperBase> DbMappers
        {
            get
            {
                // The object mapper comes first and the subclass mapper second. A new list and new
                // mappers are built on each read.
                return new List<IDatabaseMapperBase>() {
                    new InotObjectDatabaseMapper<InotObject>(),
                    DbMapperTable 
                };
            }
        }
    }

    internal class SqlSelectSysQueryTypesDeLiensPourBoId : SqlSelectQueryWithParametersBase<Inot.Domain.Inotsystem.TypeDeLien, DbTables.TypesDeLiens>
    {
        private string _childBoId;

        protected override string QueryCacheKey
        {
            get
            {
                // The key includes _isChild because the WHERE column changes with it. IsChild true
                // gives SqlSelectSysQueryTypesDeLiensPourBoId_True, and false gives the _False
                // key. The BO id is passed as a parameter and stays out of the key.
                return string.Format("{0}_{1}", "SqlSelectSysQueryTypesDeLiensPourBoId", _isChild);
            }
        }

        private bool _isChild = true;

        public SqlSelectSysQueryTypesDeLiensPourBoId(string ChildBoId, bool IsChild)
        {
            _childBoId = ChildBoId;
            _isChild = IsChild;
        }

        protected override string QueryWhere
        {
            get
            {
                // True filters on the child BO id column and false on the parent column. Both
                // compare the column with parameter 0.
                return _dbTable.BuildNameWithAlias(_isChild ? "lkdChildBoId" : "lkdParentBoId") + "=" + BuildSqlFieldParameterName(0);
            }
        }

        public override IList<IDatabaseMapperBase> DbMappers
        {
            get
            {
                return new List<IDatabaseMapperBase>() {
                    new VelveRel.Inot.DataMapping.InotSystem.TypeDeLienDatabaseMapper()
                };
            }
        }

        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            // Fills parameter 0 with the BO id given to the constructor.
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.TypesDeLiens.GetFieldsType("lkdChildBoId"), SqlFormater.Format(_childBoId)));
        }
    }

    internal class SqlSelectSysQuerySystemBoList : SqlSelectQueryWithParametersBase<Inot.Domain.InotSystem.SystemBo, DbTables.SystemBO>
    {

        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectSysQuerySystemBoList";
            }
        }

        public SqlSelectSysQuerySystemBoList()
            : base()
        {
        }

        protected override string QueryOrder
        {
            get
            {
                // Sorts ascending by the system BO table's unique id. This class does not override
                // QueryWhere.
                return _dbTable.UniqueIdColumnNameWithAlias + " ASC";
            }
        }

        public override IList<IDatabaseMapperBase> DbMappers
        {
            get
            {
                return new List<IDatabaseMapperBase>() {
                    new VelveRel.Inot.DataMapping.InotSystem.SysBoDatabaseMapper()
                };
            }
        }

        /// <summary>
        /// Left empty because the query has no parameters.
        /// </summary>
        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {

        }
    }
}
