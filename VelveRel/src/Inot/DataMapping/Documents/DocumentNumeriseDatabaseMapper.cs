/*
 * Extends DocumentCourrierDatabaseMapper for DocumentNumerise objects by reading and writing the
 * extra docFSTP column after the base class handles its own columns.
 */
using Microsoft.Data.SqlClient;

using VelveRel.Tools.Sql;
using VelveRel.ApiBase.Extensions;

using VelveRel.Inot.Domain.Documents;

namespace VelveRel.Inot.DataMapping.Documents
{
	public class DocumentNumeriseDatabaseMapper : DocumentCourrierDatabaseMapper<DocumentNumerise>
	{
		public override void InternalFillFromDb(SqlDataReader source, DocumentNumerise doc)
		{
			// Base fields are filled first, so this override only adds its one column.
			base.InternalFillFromDb(source, doc);

			doc.ForceCheminStandard = SqlToString(source["docFSTP"]);
		}

		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(DocumentNumerise obj)
		{
			var items = base.GetSqlFieldsNamesAndValues(obj);
			var doc = obj;

			items.AddSql("docFSTP", doc.ForceCheminStandard);

			return items;
		}
	}
}
