/*
 * Reading sets id, name, status, state, creator and owner ids, both dates and the key and name
 * strings. Writing adds the BO entity id and BO id, which are not read here, and leaves out objId,
 * objOldId and objUniqueKey, which are.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Inot.Domain;
using VelveRel.Tools.Sql;
using static VelveRel.Inot.InotConfiguration.Values;

namespace VelveRel.Inot.DataMapping
{
	/// <summary>
	/// Maps the tObject columns that every business object shares (see DbTables.Objets); the mappers of
	/// the object kinds add their own table's columns.
	/// </summary>
	public class InotObjectDatabaseMapper<T> : DatabaseMapperBase<T> where T : InotObject
	{
		public override void InternalFillFromDb(SqlDataReader source, T obj)
		{
			obj.Identifiant = SqlToUInt32(source["objId"]);
			obj.Name = SqlToString(source["objName"]);
			// objStatus and objStateValId are read as signed ints and cast to the enums, mirroring
			// the int? values written below.
			obj.Status = (StatusObjet)SqlToInt32(source["objStatus"]);
			obj.StateValId = (EtatObjet)SqlToInt32(source["objStateValId"]);
			obj.CreatorObjId = SqlToUInt32(source["objCreatorObjId"]);
			obj.OwnerObjId = SqlToUInt32(source["objOwnerObjId"]);
			obj.DateCreation = SqlToDateTime(source["objDatCreation"]);
			// A DateTime value is kept as it is; DBNull or any other type gives null instead of
			// going through SqlToDateTime.
			obj.DateModified = source["objDatModified"] is System.DateTime modified ? modified : (System.DateTime?)null;
			obj.AccessKey = SqlToString(source["objAccessKey"]);
			obj.OldId = SqlToString(source["objOldId"]);
			obj.UppercaseSearchingName = SqlToString(source["objUppercaseSearchingName"]);
			obj.UniqueKey = SqlToString(source["objUniqueKey"]);
		}

		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(T obj)
		{
			// Nullable enums are written as int?, so a missing Status or StateValId stays null; a
			// status whose numeric value is 2 is written as 2.
			return base.GetSqlFieldsNamesAndValues(obj)
				.AddSql("objBOEntId", obj.BOEntityId)
				.AddSql("objBOId", obj.BOId)
				.AddSql("objName", obj.Name)
				.AddSql("objStatus", obj.Status.HasValue ? (int?)obj.Status.Value : null)
				.AddSql("objStateValId", obj.StateValId.HasValue ? (int?)obj.StateValId.Value : null)
				.AddSql("objCreatorObjId", obj.CreatorObjId)
				.AddSql("objOwnerObjId", obj.OwnerObjId)
				.AddSql("objDatCreation", obj.DateCreation)
				.AddSql("objDatModified", obj.DateModified)
				.AddSql("objAccessKey", obj.AccessKey)
				.AddSql("objUppercaseSearchingName", obj.UppercaseSearchingName);
		}
	}
}
