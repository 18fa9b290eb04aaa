/*
 * Reads the fol columns common to dossiers and sub-dossiers: nature, title and four person ids. On
 * write only folObjId is added to DatabaseMapperBase's fields; the columns read here are not
 * written back by this class.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Inot.Domain.Dossiers;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Dossiers
{
	public class DossierBaseDatabaseMapper<T> : DatabaseMapperBase<T>
		where T : DossierBase
	{

		/// <summary>
		/// Fills an existing dossier in place; DossierDatabaseMapper and SousdossierDatabaseMapper
		/// call this before their own columns.
		/// </summary>
		public override void InternalFillFromDb(SqlDataReader source, T dossierBase)
		{
			dossierBase.Nature = SqlToString(source["folSTRA"]);
			dossierBase.Intitule = SqlToString(source["folNAMF"]);
			dossierBase.NotaireIdentifiant = SqlToUInt32(source["folCNOT"]);
			dossierBase.ClercIdentifiant = SqlToUInt32(source["folCCLE"]);
			dossierBase.ClercSecondaireIdentifiant = SqlToUInt32(source["folCCLR"]);
			dossierBase.SecretaireIdentifiant = SqlToUInt32(source["folCSEC"]);

		}

        public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(T obj)
        {
            FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			DossierBase dossierBase = obj;

			return fields.AddSql("folObjId", dossierBase.Identifiant);
        }


    }
}
