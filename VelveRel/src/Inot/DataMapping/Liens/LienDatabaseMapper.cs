/*
 * Maps a lin row: id, root, parent and child object ids, a detail id, a property object id, two
 * ranks, a conjoint id, three dates, spent time, a state value id and a comment. Reading fills an
 * existing Lien. Writing adds the same fifteen columns to DatabaseMapperBase's dictionary.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.ApiBase.Sql;
using VelveRel.Inot.Domain.InotSystem;
using VelveRel.Inot.Domain.Inotsystem;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.Liens
{
	public class LienDatabaseMapper : DatabaseMapperBase<Lien>, IDatabaseMapper<Lien>, IDatabaseMapperBase
	{
		public override void InternalFillFromDb(SqlDataReader source, Lien lnk)
		{
			lnk.Identifiant = SqlToUInt32(source["linId"]);
			lnk.RootObjId = SqlToUInt32(source["linRootObjId"]);
			lnk.ParentObjId = SqlToUInt32(source["linParentObjId"]);
			lnk.ChildObjId = SqlToUInt32(source["linChildObjId"]);
			lnk.DetailId = SqlToUInt32(source["linDetailId"]);
			lnk.PropObjId = SqlToUInt32(source["linPropObjId"]);
			// Ranks are signed and read with SqlToInt32, unlike the unsigned ids around them.
			lnk.Rank = SqlToInt32(source["linRank"]);
			lnk.RankChild = SqlToInt32(source["linRankChild"]);
			lnk.ConjointId = SqlToUInt32(source["linConjointId"]);
			lnk.DateCreation = SqlToDateTime(source["linDat"]);
			lnk.DateRead = SqlToDateTime(source["linDatRead"]);
			lnk.DateResponse = SqlToDateTime(source["linDatResponse"]);
			// In this method only SpentTime uses the SqlToInt32 overload with a second argument,
			// 0.
			lnk.SpentTime=SqlToInt32(source["linSpentTime"],0);
			lnk.StateValId = SqlToUInt32(source["linStateValId"]);
			lnk.Comment=SqlToString(source["linComment"]);
		}

		public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(Lien obj)
		{
			FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
			Lien lien = obj;

			// linId is cast to long before AddSql, so it is passed as a long while the other ids
			// go in as their property types.
			return fields.AddSql("linId", (long)lien.Identifiant)
							  .AddSql("linRootObjId", lien.RootObjId)
							  .AddSql("linParentObjId", lien.ParentObjId)
							  .AddSql("linChildObjId", lien.ChildObjId)
							  .AddSql("linDetailId", lien.DetailId)
							  .AddSql("linPropObjId", lien.PropObjId)
							  .AddSql("linRank", lien.Rank)
							  .AddSql("linRankChild", lien.RankChild)
							  .AddSql("linConjointId", lien.ConjointId)
							  .AddSql("linDat", lien.DateCreation)
							  .AddSql("linDatRead", lien.DateRead)
							  .AddSql("linDatResponse", lien.DateResponse)
							  .AddSql("linSpentTime", lien.SpentTime)
							  .AddSql("linStateValId", lien.StateValId)
							  .AddSql("linComment", lien.Comment);
		}
	}
}
