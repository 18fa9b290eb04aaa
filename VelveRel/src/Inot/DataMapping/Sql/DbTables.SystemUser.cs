/*
 * Maps tUser as a DbTableWithObjId with four columns, all typed in a static map built on first
 * use. The objId column is returned as both the unique id and the object id column.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tUser.
    /// </summary>
    internal partial class DbTables
    {
        internal class SystemUser : DbTableWithObjId
        {
            public const string _TABLE_NAME = "tUser";
            /// <summary>
            /// Fields types objId as Nvarchar(4), not Identity as in tObject, so its values are
            /// strings of up to four characters.
            /// </summary>
            public const string ID = "objId";
            public const string SHORTNAME = "objName";
            public const string NAME = "objNameComplete";
            /// <summary>
            /// The language column has a "tra" prefix, unlike the "obj" columns, and is typed
            /// Nvarchar(2).
            /// </summary>
            public const string LANGUAGE = "traCulture";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Ignores case, so "OBJNAMECOMPLETE" yields Nvarchar(255). Other names make First
                // throw.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                get { return ID; }
            }

            public override string ObjIdColumnName
            {
                get
                {
                    return ID;
                }
            }

            public override FieldsSqlTypesDictionnary FieldsNameSqlType
            {
                get
                {
                    return Fields;
                }
            }

            public static FieldsSqlTypesDictionnary Fields
            {
                get
                {
                    if (_fields == null)
                    {
                        // Built on the first read and shared by every instance afterwards.
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Nvarchar(4)},
                            {SHORTNAME, SqlDataType.Nvarchar(255) },
                            {NAME, SqlDataType.Nvarchar(255) },
                            {LANGUAGE, SqlDataType.Nvarchar(2) }
                        };
                    }
                    return _fields;
                }
            }
        }
    }
}
