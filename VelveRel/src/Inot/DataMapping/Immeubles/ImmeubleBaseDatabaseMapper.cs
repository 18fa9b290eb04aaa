/*
 * Smaller mapper for Immeuble that reads only the number immNUMI, and writes the id as immId plus
 * that number; ImmeubleDatabaseMapper handles the same type with the full column set.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Inot.Domain.Immeubles;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Immeubles
{
	public class ImmeubleBaseDatabaseMapper : DatabaseMapperBase<Immeuble>
	{
		public override void InternalFillFromDb(SqlDataReader source, Immeuble i)
		{
			i.Numero = SqlToString(source["immNUMI"]);
		}
		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(Immeuble obj)
		{
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			Immeuble i = obj;

			return fields.AddSql("immId", i.Identifiant)
							  .AddSql("immNUMI", i.Numero);
		}
	}
}
