/*
 * Maps a top-level dossier: reading adds the number folNUMF after the shared columns from
 * DossierBaseDatabaseMapper.
 */
using Microsoft.Data.SqlClient;
using VelveRel.Inot.Domain.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Dossiers
{
	public class DossierDatabaseMapper : DossierBaseDatabaseMapper<Dossier>
	{
		public override void InternalFillFromDb(SqlDataReader source, Dossier dossier)
		{
			// Shared fol columns first, then the dossier number.
			base.InternalFillFromDb(source, dossier);

			dossier.NumeroDeDossier = SqlToString(source["folNUMF"]);
		}

        public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(Dossier baseObject)
        {
            return new FieldsSqlValuesDictionnary();
        }

    }
}
