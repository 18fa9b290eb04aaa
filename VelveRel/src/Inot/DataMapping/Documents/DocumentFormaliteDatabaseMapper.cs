/*
 * Maps a document's recipient, four dates and three person ids (clerk, notary, secretary) on top
 * of DocumentBaseDatabaseMapper; DocumentCourrierDatabaseMapper builds on it in turn. Each
 * direction delegates to the base before touching its own columns.
 */
using Microsoft.Data.SqlClient;
using VelveRel.Inot.Domain.Documents;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Documents
{
	public class DocumentFormaliteDatabaseMapper<T> : DocumentBaseDatabaseMapper<T>
		where T: DocumentFormalite
	{
		public override void InternalFillFromDb(SqlDataReader source, T doc)
		{
			// Runs first so the shared doc columns are filled whatever the derived type; the eight
			// columns below then add to the same object.
			base.InternalFillFromDb(source, doc);

			doc.Destinataire = SqlToString(source["docDDES"]);
			doc.DateDemande = SqlToDateTime(source["docDDEM"]);
			doc.DatePeremption = SqlToDateTime(source["docDPER"]);
			doc.DateReception = SqlToDateTime(source["docDREC"]);
			doc.DateValidite = SqlToDateTime(source["docDVAL"]);
			doc.ClercIdentifiant = SqlToUInt32(source["docDCLE"]);
			doc.NotaireIdentifiant = SqlToUInt32(source["docDNOT"]);
			doc.SecretaireIdentifiant = SqlToUInt32(source["docDSEC"]);
		}

        /// <summary>
        /// Adds to the dictionary the base returned, so the written set is the base columns plus
        /// these eight.
        /// </summary>
        public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(T doc)
        {
            FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(doc);
			fields.AddSql("docDDES", doc.Destinataire);
			fields.AddSql("docDDEM", doc.DateDemande);
			fields.AddSql("docDPER", doc.DatePeremption);
			fields.AddSql("docDREC", doc.DateReception);
			fields.AddSql("docDVAL", doc.DateValidite);
			fields.AddSql("docDCLE", doc.ClercIdentifiant);
			fields.AddSql("docDNOT", doc.NotaireIdentifiant);
			fields.AddSql("docDSEC", doc.SecretaireIdentifiant);

			return fields;
        }
    }
}
