/*
 * Maps a SystemBo, whose ids are all strings, between the bo-prefixed columns and the entity.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Draveza.Domain.DravezaSystem;
using VelveRel.Tools.Sql;

namespace VelveRel.Draveza.DataMapping.DravezaSystem
{
	class SysBoDatabaseMapper : DatabaseMapperBase<SystemBo>
	{
		public override void InternalFillFromDb(SqlDataReader source, SystemBo SysBo)
		{
			// Identifiant is set to 0 because no numeric identifier column is read for these rows;
			// the ids are the strings read below, and the writer does not emit Identifiant either.
			SysBo.Identifiant = 0;
			SysBo.Id = SqlToString(source["boId"]);
			SysBo.EntityId = SqlToString(source["boEntId"]);
			SysBo.ParentId = SqlToString(source["boParentId"]);
		}
		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(SystemBo obj)
		{
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			SystemBo so = obj;

			return fields.AddSql("boId", so.Id)
							  .AddSql("boEntId", so.EntityId)
							  .AddSql("boParentId", so.ParentId);
		}
	}
}
