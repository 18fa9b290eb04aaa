/*
 * Names the columns of the tPerson table for the 'Personnes' sync type and gives a SQL type for
 * seven of them. The nested Personnes class supplies the table name and the key, object-link and
 * business-object-type column names as overrides of DbTableInot<Personne>. Fields builds the type
 * dictionary on first access and caches it in a static field. GetFieldsType and FieldsNameSqlType
 * both read it through that getter, so either may be called first. The remaining constants only
 * name columns.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using static VelveRel.Inot.Configuration.BOProperties.BO;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tPerson. Correspond au type de synchro 'Personnes'.
    /// </summary>
    internal partial class DbTables
    {
        /// <summary>
        /// Describes tPerson, the table for the 'Personnes' sync type. Most column names are the
        /// prefix "per" followed by a four-letter code. A trailing digit marks a second or third
        /// column for the same code, for example perCOUN, perCOUN1 and perCOUN2.
        /// </summary>
        internal class Personnes : DbTableInot<Personne>
        {
            /// <summary>
            /// TableName returns this constant, so the table name is written once in this class.
            /// </summary>
            public const string _TABLE_NAME = "tPerson";
            private const string COLUMN_PREFIX = "per";

            /// <summary>
            /// perId is the row key. UniqueIdColumnName returns it, and Fields types it as
            /// Identity. OBJID and BOID below are typed Int and nvarchar(4).
            /// </summary>
            public const string ID = "perId";
            public const string OBJID = "perObjId";
            public const string BOID = "perBOId";
            public const string ACCORD_FEMININ = "perACCO";
            public const string AGENDA_PAR_DEFAUT = "perAGND";
            public const string ANNEXE = "perANNE";
            public const string DECEDE = "perBDEA";
            public const string CAPITAL = "perCAPI";
            public const string CLIENT_HABITUEL = "perCHAB";
            /// <summary>
            /// A few codes have three letters instead of four: perCIV, perFAX, perSAL and perTEL.
            /// Column names here are therefore not all the same length.
            /// </summary>
            public const string CIVILITE = "perCIV";
            public const string CONTACT = "perCLCT";
            public const string PAYS = "perCOUN";
            /// <summary>
            /// The name number runs one ahead of the code digit. PAYS_2 holds perCOUN1 and PAYS_3
            /// holds perCOUN2.
            /// </summary>
            public const string PAYS_2 = "perCOUN1";
            public const string PAYS_3 = "perCOUN2";
            public const string CONSEIL_PATRIMONIAL = "perCPAT";
            public const string CP_VILLE_NAISSANCE = "perCPDB";
            public const string CP_VILLE_DECES = "perCPDD";
            public const string CP_VILLE_RCS = "perCPRC";
            public const string COMMENTAIRE_SIGNATURE = "perCSIG";
            public const string C_S_P = "perCSOP";
            public const string DATE_DE_L_ACTE = "perDACT";
            public const string DECES = "perDDEA";
            public const string DECLARATION = "perDDEC";
            public const string DONATION_ENTRE_EPOUX = "perDDPX";
            public const string DONATION_ENTRE_EPOUX_2 = "perDEPX";
            public const string DATE_ET_MENTION = "perDMEN";
            public const string STATUTS_SSP = "perDSSP";
            public const string TESTAMENT = "perDTES";
            public const string COURRIEL = "perEMAI";
            public const string FORME = "perETYP";
            public const string SYNCHRO_EXCHANGE_ACTIVE = "perEXCH";
            public const string FAX = "perFAX";
            public const string PRENOMS = "perFECI";
            public const string PRENOM = "perFNAM";
            public const string NUMERO_ICARE = "perICAR";
            public const string SERVICE_DES_IMPÔTS = "perIDMB";
            public const string IDENTIFIANT_MARCHAND_DE_BIENS = "perIMDB";
            public const string REGIME_DE_PROTECTION = "perINCA";
            public const string EN_INSTANCE_DE_DIVORCE = "perINDI";
            public const string INITIALES = "perINIT";
            public const string LIEU_ENREGISTREMENT = "perLENR";
            public const string NE_PAS_METTRE_A_JOUR_AUTOMATIQUEMENT = "perMAJA";
            public const string D_NAISSANCE = "perNAIS";
            public const string NOM = "perNAMP";
            public const string PRENOM_OU_ABREGE = "perNAMR";
            public const string NATURE_CLIENT = "perNATC";
            public const string NATIONALITE = "perNATI";
            public const string NOM_NOT_STATUT_AUTHENTIQUES = "perNAUT";
            public const string N_CRPCEN = "perNCRP";
            public const string DECLARATION_N = "perNDEC";
            public const string NOM_ETAT_CIVIL = "perNECI";
            public const string NOMBRE_D_ENFANTS = "perNENF";
            public const string NOTAIRE_CLIENT = "perNOTC";
            public const string COMMENTAIRES = "perNOTP";
            /// <summary>
            /// Same offset as the country columns: COMMENTAIRES_2 holds perNOTP1.
            /// </summary>
            public const string COMMENTAIRES_2 = "perNOTP1";
            public const string NOTAIRE_DE_L_ETUDE = "perNOTR";
            public const string N_INTERNE = "perNPIN";
            public const string SIRET__SIREN = "perNSIR";
            public const string TITRE = "perNTIT";
            public const string NUMERO = "perNUMP";
            public const string REGISTRE_DU_COMMERCE = "perNURC";
            public const string PARTENAIRE_HABITUEL = "perPHAB";
            public const string PRENOM_NOTAIRE = "perPNOT";
            public const string POSTE = "perPOST";
            public const string PROFESSION = "perPROF";
            public const string REPRESENTATION = "perREPR";
            public const string RESIDENCE = "perRESI";
            public const string REFERENCE_MAILING = "perRMAI";
            public const string RENSEIGNEMENT_1 = "perRSG1";
            public const string RENSEIGNEMENT_2 = "perRSG2";
            public const string RENSEIGNEMENT_3 = "perRSG3";
            public const string RENSEIGNEMENT_4 = "perRSG4";
            public const string RENSEIGNEMENT_5 = "perRSG5";
            public const string RENSEIGNEMENT_6 = "perRSG6";
            public const string RENSEIGNEMENT_7 = "perRSG7";
            public const string RENSEIGNEMENT_8 = "perRSG8";
            public const string SALUTATION = "perSAL";
            public const string SIGLE = "perSIGL";
            public const string SITE_WEB = "perSWEB";
            public const string TARIFICATION = "perTARI";
            public const string TEL = "perTEL";
            /// <summary>
            /// The phone columns have no name suffix. TEL is perTEL, while the digit-suffixed
            /// perTEL1 and perTEL2 get descriptive names.
            /// </summary>
            public const string TELEPHONE_PROFESSIONNEL = "perTEL1";
            public const string TELEPHONE_PORTABLE = "perTEL2";
            public const string TESTAMENT_2 = "perTEST";
            public const string TYPE_IMPOSITION = "perTIMP";
            public const string TYPE_PARTENAIRE = "perTYPP";
            public const string MISE_À_J_COORDONNEES_CONJOINT_ADRESSE = "perUPCO";
            public const string TAUX_HORAIRE = "perUTAU";
            public const string VISIBILITE_IMMEUBLE = "perVIMM";
            public const string ENVOI_DES_VOEUX = "perVOEU";
            public const string ETAT_MARITAL = "perWEMA";
            public const string MOTS_CLES = "perWKEY";
            public const string ADRESSE = "perXADR";
            /// <summary>
            /// Here the name digit equals the code digit, so ADRESSE_1 holds perXADR1, unlike
            /// PAYS_2, which holds perCOUN1. Go by the string value when choosing a column.
            /// </summary>
            public const string ADRESSE_1 = "perXADR1";
            public const string ADRESSE_2 = "perXADR2";
            public const string PARAMETRES = "perXUSR";

            /// <summary>
            /// Shared by all Personnes instances. It is null until the Fields getter first runs,
            /// and only that getter assigns it.
            /// </summary>
            private static FieldsSqlTypesDictionnary _fields;
            /// <summary>
            /// The lookup ignores case. It only succeeds for the seven columns typed in Fields, not
            /// for every constant declared above. GetFieldsType(PRENOM), for example, throws
            /// InvalidOperationException because perFNAM has no entry.
            /// </summary>
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // Worked example: GetFieldsType("PERNAMP") matches the key perNAMP (NOM) without
                // regard to case and returns Nvarchar(255), and GetFieldsType(NATURE_CLIENT)
                // returns Int. Each call walks the entries one by one until a key matches.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                // Returns ID, the same constant used for the Identity entry in Fields, so the key
                // name stays the same in both places.
                get { return ID; }
            }

            /// <summary>
            /// perObjId links each person row to its tObject row. The person's own key is perId.
            /// </summary>
            public override string ObjIdColumnName
            {
                get { return OBJID; }
            }
            /// <summary>
            /// perBOId holds the business-object type code, stored as up to four characters.
            /// </summary>
            public override string BOIdColumnName
            {
                get { return BOID; }
            }

            public override FieldsSqlTypesDictionnary FieldsNameSqlType
            {
                get
                {
                    // Returns the static dictionary. The instance member and the static Fields
                    // therefore give one shared object, and the first read through either one
                    // builds it.
                    return Fields;
                }
            }

            /// <summary>
            /// Static so that GetFieldsType, which has no instance, can read it.
            /// </summary>
            public static FieldsSqlTypesDictionnary Fields
            {
                get
                {
                    // Built once and cached with no locking. Two threads reading this the first
                    // time at once may each build a dictionary, and one replaces the other.
                    if (_fields == null)
                    {
                        // Only these columns carry a SQL type. Any column added to this list must
                        // also have a constant above.
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity},
                            {OBJID, SqlDataType.Int },
                            {BOID, SqlDataType.Nvarchar(4) },
                            {NATURE_CLIENT, SqlDataType.Int },
                            {NOM, SqlDataType.Nvarchar(255) },
                            {COURRIEL, SqlDataType.Nvarchar(255) },
                            {NUMERO, SqlDataType.Nvarchar(255) }
                        };
                    }
                    // Every call after the first returns the object built on that first call.
                    return _fields;
                }
            }
        }
    }
}
