/*
 * Base for queries on one business-object type K stored in table T. It limits rows to K's entity
 * code, and derived queries append further AND clauses to that filter.
 */
using VelveRel.Inot.Configuration;
using VelveRel.Inot.Domain;

namespace VelveRel.Inot.DataMapping.Sql
{
    internal abstract class SqlSelectQueryBOInotBase<K, T> : SqlSelectQueryLinkedToObject<InotBo<K>, T>
        where K : IBOPropertiesInot, new()
        where T : DbTableInot<K>, new()
    {
        protected override string QueryWhere
        {
            get
            {
                return _dbTableObject.BuildNameWithAlias("objBOEntId") + "='" + _BoProperties.EntityCode + "' ";
            }
        }

        protected K _BoProperties = new K();

        protected SqlSelectQueryBOInotBase()
            : base()
        {
        }
    }
}
