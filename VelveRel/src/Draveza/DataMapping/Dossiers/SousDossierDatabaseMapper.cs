/*
 * Binds SousDossier to the shared dossier mapping without adding columns. Reading and writing both
 * defer entirely to DossierBaseDatabaseMapper, so a sub-dossier gets the base fields, and folObjId
 * is its only written column.
 */
using Microsoft.Data.SqlClient;
using VelveRel.Draveza.Domain.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Draveza.DataMapping.Dossiers
{
	public class SousdossierDatabaseMapper : DossierBaseDatabaseMapper<SousDossier>
	{
		public override void InternalFillFromDb(SqlDataReader source, SousDossier dossierBase)
		{
			base.InternalFillFromDb(source, dossierBase);
			SousDossier sousDossier = dossierBase;
		}
        public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(SousDossier obj)
        {
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			SousDossier sd = obj;

			return fields;
        }
    }
}
