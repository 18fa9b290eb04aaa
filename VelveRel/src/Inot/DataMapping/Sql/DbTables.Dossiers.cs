/*
 * Describes tFolder, the folder table behind the 'Dossiers' sync, as a DbTableInot bound to the
 * Dossier type. It names many "fol" columns as constants but gives a SQL type to only fifteen of
 * them, in the static Fields map that GetFieldsType and FieldsNameSqlType both read. Besides the
 * table and unique id names, it tells the base class which column holds the object id (folObjId)
 * and which holds the BO id (folBOId).
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using static VelveRel.Inot.Configuration.BOProperties.BO;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tFolder. Correspond au type de synchro 'Dossiers'.
    /// </summary>
    internal partial class DbTables
    {
        internal class Dossiers : DbTableInot<Dossier>
        {
            public const string _TABLE_NAME = "tFolder";
            private const string COLUMN_PREFIX = "fol";

            /// <summary>
            /// ID and FOLID hold the same string, as do BOID and FOLBOID, so either constant of a
            /// pair names the same column.
            /// </summary>
            public const string ID = "folId";
            public const string OBJID = "folObjId";
            public const string BOID = "folBOId";
            public const string NUMERO = "folNUMF";
            public const string ARCHIVAGE = "folARCH";
            public const string ASSIETTE = "folASSI";
            public const string FOLBOID = "folBOId";
            public const string CATEGORIE = "folCATG";
            public const string ID_CLERC = "folCCLE";
            public const string ID_CLERC_SECONDAIRE = "folCCLR";
            public const string ID_NOTAIRE = "folCNOT";
            public const string COMPLEMENT = "folCOMP";
            public const string ID_SECRETAIRE = "folCSEC";
            public const string CSN = "folCSn";
            public const string ARCHIVAGE_2 = "folDARc";
            public const string DATE_D_OUVERTURE = "folDATO";
            public const string CREER_PLUSIEURS_DOSSIERS_SEMBLABLES = "folDENS";
            public const string INDEX_ACTE_COURANT = "folDIDX";
            public const string ARBORESCENCE = "folDIRL";
            public const string ARBORESCENCE_DES_EMAILS = "folDIRM";
            public const string FOLID = "folId";
            public const string MONTANT_PREVISIONNEL = "folMTPV";
            public const string INTITULE = "folNAMF";
            public const string N_ARCHI = "folNARc";
            public const string NBCl = "folNBCl";
            public const string QUANTITE = "folNBSU";
            public const string N_DE_CLASSEMENT = "folNCLa";
            public const string N_CPTE_PRIMAIRE = "folNCPp";
            public const string N_CPTE_SECONDAIRE = "folNCPs";
            public const string INTERNE = "folNINt";
            public const string NOTE = "folNOTF";
            public const string SIGNATURE_PREVISIONNELLE = "folSIGP";
            public const string NOM_DU_SCENARIO = "folSNAM";
            public const string ETAT = "folSTAF";
            public const string STATISTIQUES = "folSTAT";
            public const string NATURE = "folSTRA";
            public const string TAUX_EN_POURCENT = "folTAUX";
            public const string FAMILLE_DE_SOUS_DOSSIER = "folUOsf";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Only columns that have an entry in Fields resolve. Asking for a constant without
                // one, such as NOTE (folNOTF), makes First throw InvalidOperationException. The
                // match ignores case, so "FOLNUMF" returns Nvarchar(255).
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                // Returns the literal "folId", the same value as ID and FOLID, which Fields types
                // as Identity.
                get { return "folId"; }
            }

            /// <summary>
            /// Reports folObjId as the object id column; Fields types it Int.
            /// </summary>
            public override string ObjIdColumnName
            {
                get { return OBJID; }
            }
            /// <summary>
            /// Uses FOLBOID, which equals BOID, so the BO id column is folBOId, typed Nvarchar(4)
            /// in Fields.
            /// </summary>
            public override string BOIdColumnName
            {
                get { return FOLBOID; }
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
                    // Filled on the first read and kept afterwards, so every instance shares one
                    // map.
                    if (_fields == null)
                    {
                        // The literals "folId" and "folBOId" must match FOLID and FOLBOID. Adding
                        // BOID as a second entry would repeat a key in this dictionary, since the
                        // two names share one column. The title column INTITULE is typed
                        // nvarchar(255) here.
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {"folId", SqlDataType.Identity},
                            {OBJID, SqlDataType.Int },
                            {"folBOId", SqlDataType.Nvarchar(4) },
                            { NUMERO, SqlDataType.Nvarchar(255) },
                            { DATE_D_OUVERTURE, SqlDataType.SmallDatetime },
                            { NATURE, SqlDataType.Nvarchar(4) },
                            { INTITULE, SqlDataType.Nvarchar(255) },
                            { ID_NOTAIRE, SqlDataType.Int }, 
                            { ID_CLERC , SqlDataType.Int}, 
                            { ID_CLERC_SECONDAIRE , SqlDataType.Int}, 
                            { ID_SECRETAIRE , SqlDataType.Int}, 
                            { CATEGORIE, SqlDataType.Nvarchar(255) }, 
                            { INDEX_ACTE_COURANT  , SqlDataType.Int},
                            { ARBORESCENCE  , SqlDataType.Int},
                            { ARBORESCENCE_DES_EMAILS  , SqlDataType.Int}

                        };
                    }
                    return _fields;
                }
            }
        }
    }
}
