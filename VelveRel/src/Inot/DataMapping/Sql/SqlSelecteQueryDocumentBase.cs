/*
 * Declares the chain of document queries. An abstract base fixes the document entity code and the
 * generic document mapper. A by-id query adds an objId test on parameter 0. Two by-id subclasses
 * keep that SQL and change only the mapper, so each reads the same row but maps it to a different
 * document type.
 */
using System.Collections.Generic;
using VelveRel.ApiBase.Sql;
using static VelveRel.Inot.Configuration.BOProperties.BO;
using VelveRel.Inot.DataMapping.Documents;
using VelveRel.Inot.Domain.Documents;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal abstract class SqlSelectQueryDocumentBase : SqlSelectQueryBOInotBase<VelveRel.Inot.Configuration.BOProperties.BO.Document, DbTables.Documents>
    {

        public SqlSelectQueryDocumentBase()
            : base()
        {
        }

        /// <summary>
        /// Default mapper for document queries. A subclass overrides it to map a more specific
        /// document type.
        /// </summary>
        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                return new DocumentBaseDatabaseMapper<DocumentBase>();
            }
        }
    }

    internal class SqlSelectQueryDocumentBaseById : SqlSelectQueryDocumentBase
    {
        protected override string QueryCacheKey
        {
            get
            {
                return "SqlSelectQueryDocumentBaseById";
            }
        }

        private long _identifiant = 0;

        public SqlSelectQueryDocumentBaseById(long Identifiant)
            : base()
        {
            _identifiant = Identifiant;
        }

        protected override string QueryWhere
        {
            get
            {
                // Filters on the object table's objId and is appended after the document
                // entity-code filter.
                return base.QueryWhere + " AND " + _dbTableObject.BuildNameWithAlias("objId") + "=" + BuildSqlFieldParameterName(0);
            }
        }

        protected override void AddFieldsTypeAndValues(ref List<KeyValuePair<SqlDataType, string>> FieldsTypesAndValues)
        {
            // The long id is widened to decimal and typed as Objets.objId to fill parameter 0.
            FieldsTypesAndValues.Add(new KeyValuePair<SqlDataType, string>(DbTables.Objets.GetFieldsType("objId"), SqlFormater.Format((decimal)_identifiant)));
        }
    }

    internal class SqlSelectQueryDocumentNumeriseById : SqlSelectQueryDocumentBaseById
    {
        /// <summary>
        /// Takes a uint, which widens implicitly to the base constructor's long.
        /// </summary>
        public SqlSelectQueryDocumentNumeriseById(uint Identifiant)
            : base(Identifiant)
        {
        }

        /// <summary>
        /// Uses the same SQL and cache key as the base by-id query; only the row mapping differs.
        /// </summary>
        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                return new DocumentNumeriseDatabaseMapper();
            }
        }
    }

    internal class SqlSelectQueryDocumentFormaliteById : SqlSelectQueryDocumentBaseById
    {

        public SqlSelectQueryDocumentFormaliteById(long Identifiant)
            : base(Identifiant)
        {
        }

        public override IDatabaseMapperBase DbMapperTable
        {
            get
            {
                // Maps the same row as a DocumentFormalite through the generic formalité mapper.
                return new DocumentFormaliteDatabaseMapper<DocumentFormalite>();
            }
        }
    }
}
