/*
 * Describes tImmeuble, the building table behind the 'Immeubles' sync, as a DbTableInot bound to
 * Immeuble. Of its "imm" column constants, only four have a SQL type in the static Fields map: the
 * identity immId, the Int immObjId, the four-character immBOId and the number immNUMI. The
 * overrides report immId as the unique id, immObjId as the object id and immBOId as the BO id, and
 * they read types from that shared map.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using static VelveRel.Inot.Configuration.BOProperties.BO;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tImmeuble. Correspond au type de synchro 'Immeubles'.
    /// </summary>
    internal partial class DbTables
    {
        internal class Immeubles : DbTableInot<Immeuble>
        {
            public const string _TABLE_NAME = "tImmeuble";
            private const string COLUMN_PREFIX = "imm";

            public const string ID = "immId";
            public const string OBJID = "immObjId";
            public const string BOID = "immBOId";
            public const string SERVICE_DE_LA_PUBLICITE_FONCIERE = "immBURH";
            public const string ACQUISITON = "immDACQ";
            public const string EVOI = "immEVOI";
            public const string ADRESSE_1 = "immIDR1";
            public const string ADRESSE_2 = "immIDR2";
            public const string ADRESSE_3 = "immIDR3";
            public const string VALEUR = "immIVAL";
            public const string COMMENTAIRE = "immNOTI";
            public const string NUMERO = "immNUMI";
            public const string NVOI = "immNVOI";
            /// <summary>
            /// The constant names do not follow the column codes: NATURE holds immTYPI and TYPE
            /// holds immVOIE. Match columns by the constant's value, not by its name.
            /// </summary>
            public const string NATURE = "immTYPI";
            public const string TYPE = "immVOIE";
            public const string MOTS_CLES = "immWKEY";
            public const string REF_CADASTRALES = "immREFC";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Works only for the four typed columns and ignores case. "IMMNUMI" returns
                // Nvarchar(255), while VALEUR (immIVAL) or REF_CADASTRALES make First throw
                // InvalidOperationException.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                // immId, typed Identity in Fields, is the unique id column.
                get { return ID; }
            }

            public override string ObjIdColumnName
            {
                get { return OBJID; }
            }
            public override string BOIdColumnName
            {
                get { return BOID; }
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
                    // Created on first use and reused by every instance afterwards.
                    if (_fields == null)
                    {
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity},
                            {OBJID, SqlDataType.Int },
                            {BOID, SqlDataType.Nvarchar(4) },
                            {NUMERO, SqlDataType.Nvarchar(255) }
                        };
                    }
                    return _fields;
                }
            }
        }
    }
}
