/*
 * Maps the full imm column set of an Immeuble: id, nature, numbers, three address lines,
 * acquisition date, value and several text fields. Reading fills the object in place from a
 * SqlDataReader. Writing appends each property to DatabaseMapperBase's dictionary in one AddSql
 * chain.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Inot.Domain.Immeubles;
using VelveRel.Tools.Sql;
using VelveRel.Inot.Domain.Person;
using VelveRel.Inot.Domain.Dossiers;
using VelveRel.Inot.Domain.InotSystem;

namespace VelveRel.Inot.DataMapping.Immeubles
{
	public class ImmeubleDatabaseMapper : DatabaseMapperBase<Immeuble>
	{
		public override void InternalFillFromDb(SqlDataReader source, Immeuble i)
		{
			i.Identifiant = SqlToUInt32(source["immObjId"]);
			// Nature and TypeVoie go through SqlToIntegerTranslation and are written back as the
			// properties hold them.
			i.Nature = SqlToIntegerTranslation(source["immTYPI"]); 
			i.Numero = SqlToString(source["immNUMI"]);
			i.NumeroVoie = SqlToString(source["immNVOI"]);
			i.TypeVoie = SqlToIntegerTranslation(source["immVOIE"]);
			i.Adresse1 = SqlToString(source["immIDR1"]);
			i.Adresse2 = SqlToString(source["immIDR2"]);
			i.Adresse3 = SqlToString(source["immIDR3"]);
			i.BureauPubliciteFonciere = SqlToString(source["immBURH"]);
			i.MotsClefs = SqlToString(source["immWKEY"]);
			i.ReferenceCadastrale = SqlToString(source["immREFC"]);
			i.DateAcquisition = SqlToDateTime(source["immDACQ"]);
			// A DBNull gives null; any other value goes through Convert.ToDecimal, so a stored
			// 1250.5 reads as 1250.5m and an integer value such as 900 reads as 900m.
			i.Valeur = source["immIVAL"] == System.DBNull.Value ? (decimal?)null : System.Convert.ToDecimal(source["immIVAL"]);
		}
		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(Immeuble obj)
		{
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			Immeuble immeuble = obj;

			return fields.AddSql("immId", immeuble.Identifiant)
							  .AddSql("immDACQ", immeuble.DateAcquisition)
							  .AddSql("immIDR1", immeuble.Adresse1)
							  .AddSql("immIDR2", immeuble.Adresse2)
							  .AddSql("immIDR3", immeuble.Adresse3)
							  .AddSql("immBURH", immeuble.BureauPubliciteFonciere)
							  .AddSql("immWKEY", immeuble.MotsClefs)
							  .AddSql("immTYPI", immeuble.Nature)
							  .AddSql("immNUMI", immeuble.Numero)
							  .AddSql("immNVOI", immeuble.NumeroVoie)
							  .AddSql("immREFC", immeuble.ReferenceCadastrale)
							  .AddSql("immVOIE", immeuble.TypeVoie)
							  .AddSql("immIVAL", immeuble.Valeur);
		}
	}
}
