/*
 * Maps the columns that all persons share (nature, name, email and number) and is the base for the
 * physical and legal person mappers. Writing goes through one private method, so it can be reached
 * both through the generic override and through an overload that takes a PersonBase.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Draveza.Domain.Person;
using VelveRel.Tools.Sql;

namespace VelveRel.Draveza.DataMapping.Personnes
{
	public class PersonneBaseDatabaseMapper<T> : DatabaseMapperBase<T>
		where T : PersonBase
	{
		public override void InternalFillFromDb(SqlDataReader source, T p)
		{
			p.Nature = SqlToString(source["perNATC"]);
			p.Nom = SqlToString(source["perNAMP"]);
			p.Email = SqlToString(source["perEMAI"]);
			p.Numero = SqlToString(source["perNUMP"]);
		}

		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(T obj)
		{
			return GetPersonBaseSqlFieldsNamesAndValues(obj);
		}

		/// <summary>
		/// Casts to T, so passing a PersonBase that is not a T throws InvalidCastException. Derived
		/// mappers call this overload to reach the base columns without re-entering their own
		/// override.
		/// </summary>
		public FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(PersonBase personBase)
		{
			return GetPersonBaseSqlFieldsNamesAndValues((T)personBase);
		}

		private FieldsSqlValuesDictionnary GetPersonBaseSqlFieldsNamesAndValues(T obj)
		{
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			PersonBase pers = obj;

			return fields.AddSql("perObjId", pers.Identifiant)
							  .AddSql("perNATC", pers.Nature)
							  .AddSql("perNAMP", pers.Nom)
							  .AddSql("perEMAI", pers.Email)
							  .AddSql("perNUMP", pers.Numero);
		}
	}
}
