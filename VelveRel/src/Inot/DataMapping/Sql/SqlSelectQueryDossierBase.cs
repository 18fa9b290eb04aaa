using static VelveRel.Inot.Configuration.BOProperties.BO;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Sql
{
    /// <summary>
    /// Case file queries; owns a link table alias for the link based subclasses.
    /// </summary>
    internal abstract class SqlSelectQueryDossierBase : SqlSelectQueryBOInotBase<Dossier, DbTables.Dossiers>
    {
        protected DbTables.Liens _dbTableLien = new DbTables.Liens();

        public SqlSelectQueryDossierBase()
            : base()
        {
            // Created after the object alias in the base constructor so each alias is distinct.
            _dbTableLien.AliasTableName = CreateTableAlias();
        }

    }
}
