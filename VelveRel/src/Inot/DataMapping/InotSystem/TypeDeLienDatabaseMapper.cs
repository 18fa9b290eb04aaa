/*
 * Maps an lkd row describing a kind of link: its id, direct and reverse value ids, the parent,
 * child and lex BO ids, a maximum count and a comment. Both directions cover the same eight
 * columns.
 */
using Microsoft.Data.SqlClient;
using VelveRel.ApiBase;
using VelveRel.Inot.Domain.InotSystem;
using VelveRel.Inot.Domain.Inotsystem;
using VelveRel.Tools.Sql;

namespace VelveRel.Inot.DataMapping.InotSystem
{
	public class TypeDeLienDatabaseMapper : DatabaseMapperBase<TypeDeLien>
	{
		public override void InternalFillFromDb(SqlDataReader source, TypeDeLien lnk)
		{
			// Ids and MaxCount are read as unsigned numbers, the three BO references as strings.
			lnk.Identifiant = SqlToUInt32(source["lkdId"]);
			lnk.DirectValId = SqlToUInt32(source["lkdDirectValId"]);
			lnk.ReverseValId = SqlToUInt32(source["lkdReverseValId"]);
			lnk.ParentBoId = SqlToString(source["lkdParentBoId"]);
			lnk.ChildBoId= SqlToString(source["lkdChildBoId"]);
			lnk.LexBoId = SqlToString(source["lkdLexBoId"]);
			lnk.MaxCount = SqlToUInt32(source["lkdMaxCount"]);
			lnk.Comment = SqlToString(source["lkdComment"]);
		}
        public override FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(TypeDeLien obj)
        {
            FieldsSqlValuesDictionnary fields = base.GetSqlFieldsNamesAndValues(obj);
            TypeDeLien lnk = obj;

            // One AddSql per column read above, chained onto whatever DatabaseMapperBase already
            // put in the dictionary.
            return fields.AddSql("lkdId", lnk.Identifiant)
                              .AddSql("lkdDirectValId", lnk.DirectValId)
                              .AddSql("lkdParentBoId", lnk.ParentBoId)
                              .AddSql("lkdReverseValId", lnk.ReverseValId)
                              .AddSql("lkdChildBoId", lnk.ChildBoId)
                              .AddSql("lkdLexBoId", lnk.LexBoId)
                              .AddSql("lkdMaxCount", lnk.MaxCount)
                              .AddSql("lkdComment", lnk.Comment);
        }
    }
}
