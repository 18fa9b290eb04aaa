/*
 * Maps one oex row: object id oexObjId, string property id oexProId, value id oexValId and text
 * oexValue, read and written with the same four columns.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Inot.Domain.Objets;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.InotSystem
{
	/// <summary>
	/// No access modifier, so the class is internal to its assembly.
	/// </summary>
	class ObjectExtensionDatabaseMapper : DatabaseMapperBase<ObjectExtension>
	{
		public override void InternalFillFromDb(SqlDataReader source, ObjectExtension ExtBo)
		{
			ExtBo.Identifiant = SqlToUInt32(source["oexObjId"]);
			ExtBo.ObjProId = SqlToString(source["oexProId"]);
			ExtBo.ObjValId = SqlToUInt32(source["oexValId"]);
			ExtBo.Value = SqlToString(source["oexValue"]);
		}
		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(ObjectExtension obj)
		{
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			ObjectExtension ext = obj;

			return fields.AddSql("oexObjId", ext.Identifiant)
							  .AddSql("oexProId", ext.ObjProId)
							  .AddSql("oexValId", ext.ObjValId)
							  .AddSql("oexValue", ext.Value);
		}
	}
}
