/*
 * Describes tEvent, the event table behind the 'Événements' sync, as a DbTableInot bound to
 * Evenement. The many "eve" constants give callers column names, but the static Fields map types
 * only three of them: the identity eveId, the Int eveObjId and the four-character eveBOId. Every
 * override and GetFieldsType read from the constants or from that one shared map.
 */
namespace VelveRel.Inot.DataMapping.Sql
{
    using System.Linq;
    using static VelveRel.Inot.Configuration.BOProperties.BO;
    using VelveRel.Tools.Sql;

    /// <summary>
    /// Définit les colonnes pour la table tEvent. Correspond au type de synchro 'Événements'.
    /// </summary>
    internal partial class DbTables
    {
        internal class Evenements : DbTableInot<Evenement>
        {
            public const string _TABLE_NAME = "tEvent";
            private const string COLUMN_PREFIX = "eve";

            public const string ID = "eveId";
            public const string OBJID = "eveObjId";
            public const string BOID = "eveBOId";
            public const string INTERLOCUTEUR = "eveACAL";
            public const string ACTIVITE = "eveACTA";
            public const string DOSSIER = "eveAFOL";
            public const string RESPONSABLE = "eveAREP";
            public const string TELEPHONE = "eveATEL";
            public const string CATEGORIE = "eveATYP";
            public const string TYPE = "eveCATE";
            public const string CLERC = "eveCCLE";
            /// <summary>
            /// COÛT and DATE_DE_CLÔTURE use accented identifiers, which C# allows, so any reference
            /// must spell them with the same accents.
            /// </summary>
            public const string COÛT = "eveCOST";
            public const string DATE_DE_CLÔTURE = "eveDACL";
            public const string DATE_DE_FIN = "eveDAFI";
            public const string DATE_DE_DEBUT = "eveDATE";
            public const string DEBUT_PERIODICITE = "eveDDPR";
            public const string FIN_PERIODICITE = "eveDFPR";
            public const string DATE_DE_DERNIERE_MODIFICATION_PAR_UTILISATEUR = "eveDMOD";
            public const string DATE_REPORT = "eveDREP";
            public const string DERNIERE_SYNCHRO_OUTLOOK = "eveDSYM";
            public const string DERNIERE_SYNCHRO_EXCHANGE = "eveDSYN";
            public const string INTERLOCUTEUR_SPECIFIQUE = "eveIAPE";
            public const string APPELANT = "eveINTE";
            public const string INTITULE = "eveLIBE";
            public const string EMPLACEMENT = "eveLIEU";
            public const string NOTE = "eveMEMO";
            public const string MODELE = "eveMODL";
            public const string NBR_DE_CONVOCATIONS = "eveNCVN";
            public const string CREE_PAR = "eveOAPE";
            public const string OBJET = "eveOBJE";
            public const string ID_OUTLOOK = "eveOLID";
            public const string ORGANISATEUR_DU_RENDEZ_VOUS = "eveORGA";
            public const string CHEMIN = "evePATH";
            public const string TOUS_TOUTES_LES = "evePERI";
            public const string PRIORITE = "evePRIO";
            public const string PRIVE = "eveRPRI";
            public const string PROTEGE = "eveRPRO";
            public const string ID_MODELE = "eveRVMT";
            public const string N_OCCURRENCE = "eveRVNO";
            public const string OCCURRENCE_AUTONOME = "eveRVPM";
            public const string INFO_DE_LA_RECURRENCE = "eveRVRC";
            public const string NBR_TOTAL_D_OCCURRENCES = "eveRVTO";
            public const string TYPE_DE_RENDEZ_VOUS = "eveRVTY";
            public const string ETAT = "eveSTAE";
            public const string TEMPS_EN_HEURE = "eveSTIM";
            public const string TEMPS_MACHINE = "eveTPMC";
            public const string SMS_TYPE = "eveTSMS";

            private static FieldsSqlTypesDictionnary _fields;
            public static SqlDataType GetFieldsType(string fieldName)
            {
                // The lookup ignores case and covers only Fields. So "EVEID" returns Identity,
                // while INTITULE (eveLIBE) or any other constant without an entry makes First
                // throw InvalidOperationException.
                return Fields.First(f => string.Compare(f.Key, fieldName, true) == 0).Value;
            }

            public override string TableName
            {
                get { return _TABLE_NAME; }
            }

            public override string UniqueIdColumnName
            {
                // eveId is both the unique id column and the identity entry in Fields.
                get { return ID; }
            }

            public override string ObjIdColumnName
            {
                // Reports eveObjId as the object id column; Fields types it Int.
                get { return OBJID; }
            }
            public override string BOIdColumnName
            {
                // Reports eveBOId as the BO id column; Fields types it Nvarchar(4).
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
                    // Created on first access and reused afterwards. To give another column a
                    // type, add one entry here; GetFieldsType and FieldsNameSqlType both then see
                    // it.
                    if (_fields == null)
                    {
                        _fields = new FieldsSqlTypesDictionnary()
                        {
                            {ID, SqlDataType.Identity },
                            {OBJID, SqlDataType.Int },
                            {BOID, SqlDataType.Nvarchar(4) }
                        };
                    }
                    return _fields;
                }
            }
        }
    }
}
