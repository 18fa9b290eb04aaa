/*
 * Maps the columns that every document row shares between a SqlDataReader and a DocumentBase, and
 * is the root that the formalite and courrier mappers extend. Reading fills the entity one column
 * at a time. Writing starts from the base dictionary and chains AddSql calls, so derived mappers
 * call base first and then add their own columns.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Draveza.Domain.Documents;
using static VelveRel.Draveza.DravezaConfiguration.Values;
using VelveRel.Tools.Sql;

namespace VelveRel.Draveza.DataMapping.Documents
{
	public class DocumentBaseDatabaseMapper<T> : DatabaseMapperBase<T>
		where T: DocumentBase
	{
		public override void InternalFillFromDb(SqlDataReader source, T doc)
		{
			doc.NomBible = SqlToString(source["docBIBI"]);
			doc.ArborescenceAffichageDossier = SqlToString(source["docDIRC"]);
			doc.CodeTrame = SqlToString(source["docMDSW"]);
			doc.NomModeleBible = SqlToString(source["docMODI"]);
			doc.NomFichier = SqlToString(source["docFINA"]);
			doc.Intitule = SqlToString(source["docTITL"]);
			// The stored integer is read as unsigned and cast straight to EtatObjet, and the
			// writer applies the reverse cast to uint.
			doc.Etat = (EtatObjet)SqlToUInt32(source["docSTAD"]);

			doc.Commentaire = SqlToString(source["docNOTD"]);
		}

        public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(T obj)
        {
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			DocumentBase document = (DocumentBase)obj;

			// docObjId and docBOId are written here but are not read back in InternalFillFromDb.
			return fields.AddSql("docObjId", document.Identifiant)
							.AddSql("docBOId", document.BOId)
							.AddSql("docBIBI", document.NomBible)
							.AddSql("docDIRC", document.ArborescenceAffichageDossier)
							.AddSql("docMDSW", document.CodeTrame)
							.AddSql("docMODI", document.NomModeleBible)
							.AddSql("docFINA", document.NomFichier)
							.AddSql("docTITL", document.Intitule)
							.AddSql("docSTAD", (uint)document.Etat)
							.AddSql("docNOTD", document.Commentaire);
        }
    }
}
