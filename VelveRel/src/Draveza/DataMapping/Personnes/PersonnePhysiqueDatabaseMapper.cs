/*
 * Extends the person mapping for PersonPhy with civil status, birth and death data, family details
 * and professional details. Only reading is specialised; GetSqlFieldsNamesAndValues is inherited,
 * so writing covers just the base person columns.
 */
using Microsoft.Data.SqlClient;
using VelveRel.Draveza.Domain.Person;

namespace VelveRel.Draveza.DataMapping.Personnes
{
	public class PersonnePhysiqueDatabaseMapper : PersonneBaseDatabaseMapper<PersonPhy>
	{
		public override void InternalFillFromDb(SqlDataReader source, PersonPhy p)
		{
			base.InternalFillFromDb(source, p);

			p.Civilite = SqlToIntegerTranslation(source["perCIV"]);
			p.CategorieSocioProfessionelle = SqlToIntegerTranslation(source["perCSOP"]);
			// Boolean flags are stored as strings and compared with "1": only that exact text
			// gives true, while "0", any other text or a value that converts to something else
			// gives false.
			p.Decede = SqlToString(source["perBDEA"]) == "1";
			p.DecesCodePostalVille = SqlToString(source["perCPDD"]);
			p.DecesDate = SqlToDateTime(source["perDDEA"]);
			p.EtatMarital = SqlToIntegerTranslation(source["perWEMA"]);
			p.IdentifiantMarchandBien = SqlToString(source["perIMDB"]);
			p.InstanceDivorce = SqlToString(source["perINDI"]) == "1";
			p.NaissanceCodePostalVille = SqlToString(source["perCPDB"]);
			p.NaissanceDate = SqlToDateTime(source["perNAIS"]);
			p.Nationalite = SqlToString(source["perNATI"]);
			p.NombreEnfants = SqlToInt32(source["perNENF"], 0);
			p.NomEtatCivil = SqlToString(source["perNECI"]);
			// perCOUN, perNURC and perCPRC are the same columns that the legal person mapper reads
			// into Pays, RegistreCommerce and RegistreCommerceCodePostalVille.
			p.Pays = SqlToString(source["perCOUN"]);
			p.Prenom = SqlToString(source["perFNAM"]);
			p.Prenoms = SqlToString(source["perFECI"]);
			p.Profession = SqlToString(source["perPROF"]);
			p.Rcs = SqlToString(source["perNURC"]);
			p.RcsCodePostalVille = SqlToString(source["perCPRC"]);
		}
	}
}
