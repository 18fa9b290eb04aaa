/*
 * Builds on DravezaObjectDatabaseMapper for SystemUser. The base fills the common object data
 * first, and then the short name, full name and culture are read from objName, objNameComplete and
 * traCulture.
 */
using Microsoft.Data.SqlClient;
using VelveRel.Draveza.Domain.DravezaSystem;
using VelveRel.Tools.Sql;

namespace VelveRel.Draveza.DataMapping.DravezaSystem
{
	class SysUserDatabaseMapper : DravezaObjectDatabaseMapper<SystemUser>
	{
		public override void InternalFillFromDb(SqlDataReader source, SystemUser SysUser)
		{
			base.InternalFillFromDb(source, SysUser);

			SysUser.ShortName = SqlToString(source["objName"]);
			SysUser.FullName = SqlToString(source["objNameComplete"]);
			SysUser.LanguageCulture = SqlToString(source["traCulture"]);
		}

		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(SystemUser obj)
		{
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			SystemUser so = obj;

			// objId is written from Identifiant, added after whatever the base dictionary already
			// holds.
			return fields.AddSql("objId", so.Identifiant)
							  .AddSql("objName", so.ShortName)
							  .AddSql("objNameComplete", so.FullName)
							  .AddSql("traCulture", so.LanguageCulture);
		}
	}
}
