/*
 * Extends the person mapping for PersonMorale with capital, country, trade register, register
 * city, acronym and Siren columns, and reads and writes the same six.
 */
using Microsoft.Data.SqlClient;
using VelveRel.Draveza.Domain.Person;
using VelveRel.Tools.Sql;

namespace VelveRel.Draveza.DataMapping.Personnes
{
	public class PersonneMoraleDatabaseMapper : PersonneBaseDatabaseMapper<PersonMorale>
	{
		public override void InternalFillFromDb(SqlDataReader source, PersonMorale p)
		{
			base.InternalFillFromDb(source, p);

			p.Capital = SqlToString(source["perCAPI"]);
			p.Pays = SqlToString(source["perCOUN"]);
			p.RegistreCommerce = SqlToString(source["perNURC"]);
			p.RegistreCommerceCodePostalVille = SqlToString(source["perCPRC"]);
			p.Sigle = SqlToString(source["perSIGL"]);
			p.Siren = SqlToString(source["perNSIR"]);
		}

		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(PersonMorale obj)
		{
			// The cast to PersonBase selects the non-virtual overload; calling
			// GetSqlFieldsNamesAndValues(obj) directly would bind to this override and recurse
			// without end.
			FieldsSqlValuesDictionnary fields = GetSqlFieldsNamesAndValues((PersonBase)obj);
			fields.AddSql("perCAPI", obj.Capital);
			fields.AddSql("perCOUN", obj.Pays);
			fields.AddSql("perNURC", obj.RegistreCommerce);
			fields.AddSql("perCPRC", obj.RegistreCommerceCodePostalVille);
			fields.AddSql("perSIGL", obj.Sigle);
			fields.AddSql("perNSIR", obj.Siren);
			return fields;
		}
	}
}
