/*
 * Adds the date column docDREL on top of the formality document columns, after the base mapper has
 * read or built the rest.
 */
using Microsoft.Data.SqlClient;
using VelveRel.Inot.Domain.Documents;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Documents
{
	public class DocumentCourrierDatabaseMapper<T> : DocumentFormaliteDatabaseMapper<T>
		where T: DocumentCourrier
	{
		public override void InternalFillFromDb(SqlDataReader source, T doc)
		{
			// Base first, so the DocumentFormalite and DocumentBase columns are set before
			// docDREL.
			base.InternalFillFromDb(source, doc);
			doc.DateRelance = SqlToDateTime(source["docDREL"]);
		}

        public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(T obj)
        {
            FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			DocumentCourrier courrier = (DocumentCourrier)obj;
			fields.AddSql("docDREL", courrier.DateRelance);

			return fields;
        }
    }
}
