/*
 * Maps one row of the CONJOINT table, a civil-status event linking two CLIENT numbers (CO_NUMH and
 * CO_NUMF), to an object that raises change notifications. The row holds a situation, date,
 * places, notary, matrimonial regime and its change, and divorce or PACS details. Rows are opened
 * by the CO_NUM primary key and written by Save, which draws a new CO_NUM from WinnotTools.GetID
 * for a new item without a positive number. With FetchAllFieldsWithoutJoin, DBTable joins CLIENT
 * twice (as H and F) and DBExchange also reads their CLIQUALITE, CLINOM and CLIPREN1, which feed
 * NomHomme and NomFemme. An optional Client decides which side NomConjoint and ClientConjoint
 * treat as the other person.
 */
using Ralbenex.Common.Data;

using ZalsaRen.Common;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Devis;
using System;
using System.Text;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    [DataMapTable("CONJOINT")]
    public class EvenementEtatCivil : DatabaseItemWithTransac
    {
        #region Membres variables
        /// <summary>
        /// Client the event is viewed from. It is set only by the Client constructor and is
        /// compared with CO_NUMH in NomConjoint and ClientConjoint.
        /// </summary>
        internal Client _client;
        #endregion

        #region Membres privés
        /// <summary>
        /// These six fields are filled only when the joined query runs; otherwise they stay null
        /// and the name properties return empty strings.
        /// </summary>
        private string _hqualite;
        private string _hnom;
        private string _hpren1;

        private string _fqualite;
        private string _fnom;
        private string _fpren1;
        #endregion

        #region Membres variables
        /// <summary>
        /// Cache for ClientConjoint, loaded on first access and never reset afterward.
        /// </summary>
        private Concubin _conjoint;
        #endregion

        #region Membres privés
        private decimal _co_numh;
        private decimal _co_numf;
        private decimal _co_situa;
        private DateTime _co_date;

        private string _co_lieum;
        private string _co_clieum;
        private string _co_paysm;

        private string _co_npaysc;
        private string _co_paysc;

        private decimal _co_regc;
        private string _co_notc;
        private string _co_lieuc;
        private string _co_clieuc;
        private DateTime _co_datc;

        private decimal _co_nregc;
        private string _co_nnotc;
        private string _co_nlieuc;
        private string _co_cnlieuc;
        private DateTime _co_ndatc;

        private string _co_lieud;
        private string _co_clieud;

        private decimal _co_num;

        private string _co_appel;
        private DateTime _co_dappel;

        private string _co_comp;
        private string _co_ncomp;
        /// <summary>
        /// Only these fields get explicit initial values. The others start at the type defaults:
        /// null, 0 or DateTime.MinValue.
        /// </summary>
        private decimal _co_ptype = 0;
        private decimal _co_petat;
        private DateTime _co_pdrupt;
        private string _co_pnum = string.Empty;
        private string _co_paysd = string.Empty;
        private string _co_infdiv = string.Empty;
        private decimal _co_typed = 0;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Instancie un conjoint
        /// </summary>
        public EvenementEtatCivil() : base(WinnotDB.Connection) { }

        /// <summary>
        /// Instancie un conjoint
        /// </summary>
        public EvenementEtatCivil(Client client) : base(WinnotDB.Connection) 
        {
            // Keeps the client so NomConjoint and ClientConjoint can tell which of CO_NUMH and
            // CO_NUMF is this client.
            _client = client;
        }

        #endregion
        #region Méthodes statiques

        /// <summary>
        /// Retourne un conjoint suivant la clé unique du conjoint
        /// </summary>
        public static EvenementEtatCivil GetConjoint(decimal clientID)
        {
            // clientID is used as the CO_NUM primary key value. Returns null when no row opens.
            EvenementEtatCivil data = new EvenementEtatCivil();
            if (data.Open(clientID))
                return data;
            else
                return null;
        }

        /// <summary>
        /// Retourne un conjoint suivant la clé unique du conjoint
        /// </summary>
        public static EvenementEtatCivil GetConjoint(Client client)
        {
            // client.Num is used as the CO_NUM key and client must not be null. The loaded item
            // keeps the client for NomConjoint and ClientConjoint.
            EvenementEtatCivil data = new EvenementEtatCivil(client);

            if (data.Open(client.Num))
                return data;
            else
                return null;
        }

        /// <summary>
        /// Retourne un evenement exitant suivant la clé
        /// </summary>
        public static EvenementEtatCivil GetEvenement(decimal conum)
        {
            EvenementEtatCivil data = new EvenementEtatCivil();

            if (data.Open(conum))
                return data;
            else
                return null;
        }

        /// <summary>
        /// Retourne le nombre d'enregistrement avec la meme clé
        /// </summary>
        public static int Doublon(decimal cle)
        {
            // The key is formatted with decimal.ToString into the SQL text. The result of
            // ExecuteScalarSQL is cast straight to int.
            string sql = "SELECT co_num FROM conjoint WHERE co_num=" + cle.ToString();

            return (int)WinnotDB._connection.ExecuteScalarSQL(sql);
        }

        public override Boolean Save()
        {
            // Only a new item whose Co_num is zero or negative gets a fresh identifier, so a
            // number set by the caller beforehand is kept. The number is assigned before base.Save
            // writes the row.
            if ( this.IsNew() && Co_num <= 0 )
            {
                Co_num = WinnotTools.GetID(WinnotTools.NomObjet.LienMatrimonial);
            }
            if (base.Save())
            {
                return true;
            }
            else
                return false;
        }

        #endregion


        #region Méthodes génériques

        protected override void DBExchange(FieldExchange fex)
        {
            // CO_NUM is declared as the key and then mapped like any other column. Each DB_String
            // call passes the column's width, for example 50 for places and 6 for place codes.
            DB_PrimaryKey(fex, "CO_NUM");

            DB_Decimal(fex, "CO_NUM", ref _co_num);
            DB_Decimal(fex, "CO_NUMH", ref _co_numh);
            DB_Decimal(fex, "CO_NUMF", ref _co_numf);
            DB_Decimal(fex, "CO_SITUA", ref _co_situa);
            DB_DateTime(fex, "CO_DATE", ref _co_date);
            DB_String(fex, "CO_LIEUM", ref _co_lieum, 50, true);
            DB_String(fex, "CO_CLIEUM", ref _co_clieum, 6, true);
            DB_Decimal(fex, "CO_REGC", ref _co_regc);
            DB_String(fex, "CO_NOTC", ref _co_notc, 30, true);
            DB_String(fex, "CO_LIEUC", ref _co_lieuc, 50, true);
            DB_String(fex, "CO_CLIEUC", ref _co_clieuc, 6, true);
            DB_DateTime(fex, "CO_DATC", ref _co_datc);
            DB_Decimal(fex, "CO_NREGC", ref _co_nregc);
            DB_String(fex, "CO_NNOTC", ref _co_nnotc, 30, true);
            DB_String(fex, "CO_NLIEUC", ref _co_nlieuc, 50, true);
            DB_String(fex, "CO_CNLIEUC", ref _co_cnlieuc, 6, true);
            DB_DateTime(fex, "CO_NDATC", ref _co_ndatc);
            DB_String(fex, "CO_LIEUD", ref _co_lieud, 50, true);
            DB_String(fex, "CO_CLIEUD", ref _co_clieud, 6, true);
            DB_String(fex, "CO_APPEL", ref _co_appel, 50, true);
            DB_DateTime(fex, "CO_DAPPEL", ref _co_dappel);
            DB_String(fex, "CO_PAYSC", ref _co_paysc, 32, true);
            DB_String(fex, "CO_NPAYSC", ref _co_npaysc, 32, true);
            DB_String(fex, "CO_COMP", ref _co_comp, -1, true);
            DB_String(fex, "CO_NCOMP", ref _co_ncomp, -1, true);
            DB_Decimal(fex, "CO_PTYPE", ref _co_ptype);
            DB_Decimal(fex, "CO_PETAT", ref _co_petat);
            DB_DateTime(fex, "CO_PDRUPT", ref _co_pdrupt);
            DB_String(fex, "CO_PNUM", ref _co_pnum, 16, true);
            DB_String(fex, "CO_PAYSD", ref _co_paysd, 32, true);
            DB_String(fex, "CO_INFDIV", ref _co_infdiv, -1, true);
            DB_Decimal(fex, "CO_TYPED", ref _co_typed);
            DB_String(fex, "CO_PAYSM", ref _co_paysm, 32, true);
            DB_String(fex, "CO_PAYSC", ref _co_paysc, 32, true);

            // The joined name columns are read only under this fetch option, matching the join
            // that DBTable adds for it. Requesting them under any other option would name H and F
            // without a join.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.FetchAllFieldsWithoutJoin)
            {
                DB_String(fex, "H.CLIQUALITE AS HQUALIT", ref _hqualite);
                DB_String(fex, "H.CLINOM AS HNOM", ref _hnom);
                DB_String(fex, "H.CLIPREN1 AS HPREN", ref _hpren1);

                DB_String(fex, "F.CLIQUALITE AS FQUALIT", ref _fqualite);
                DB_String(fex, "F.CLINOM AS FNOM", ref _fnom);
                DB_String(fex, "F.CLIPREN1 AS FPREN", ref _fpren1);
            }
        }

        protected override String DBTable(DatabaseCriteria criteria)
        {
            // The same option switches both the source here and the extra columns in DBExchange,
            // so the two methods must stay in step.
            if (criteria.FetchOptions == CriteriaFetchOptions.FetchAllFieldsWithoutJoin)
                return "CONJOINT JOIN CLIENT H ON H.CLINUM = CONJOINT.CO_NUMH JOIN CLIENT F ON F.CLINUM = CONJOINT.CO_NUMF";
            else
                return "CONJOINT";
        }

        #endregion

        public String NomHomme
        {
            get
            {
                StringBuilder nom = new StringBuilder();

                // Joins title, surname and first name with spaces and trims the ends. For example
                // "M.", "DUPONT", "Jean" gives "M. DUPONT Jean", and an empty title gives "DUPONT
                // Jean".
                if (!string.IsNullOrEmpty(_hqualite))
                    nom.Append(_hqualite);
                if (nom.Length > 0)
                    nom.Append(" ");
                if (!string.IsNullOrEmpty(_hnom))
                    nom.Append(_hnom);
                if (nom.Length > 0)
                    nom.Append(" ");
                if (!string.IsNullOrEmpty(_hpren1))
                    nom.Append(_hpren1);

                return nom.ToString().Trim();
            }
        }

        public String NomFemme
        {
            get
            {
                // Same assembly as NomHomme, using the F-side fields.
                StringBuilder nom = new StringBuilder();

                if (!string.IsNullOrEmpty(_fqualite))
                    nom.Append(_fqualite);
                if (nom.Length > 0)
                    nom.Append(" ");
                if (!string.IsNullOrEmpty(_fnom))
                    nom.Append(_fnom);
                if (nom.Length > 0)
                    nom.Append(" ");
                if (!string.IsNullOrEmpty(_fpren1))
                    nom.Append(_fpren1);

                return nom.ToString().Trim();
            }
        }

        public String NomConjoint
        {
            get
            {
                // When the held client is the CO_NUMH side, the other person is the woman. In
                // every other case, including when no client is held, the man's name is returned.
                if (_client != null && _client.Num == _co_numh)
                    return NomFemme;
                else
                    return NomHomme;
            }
        }

        /// <summary>
        /// Retrouver le conjoint ou le concubin du client courant
        /// </summary>
        public Concubin ClientConjoint
        {
            get 
            {
                // Loaded lazily once, from the side opposite the held client. Without a client
                // nothing is loaded and the cached value, normally null, is returned.
                if (_client != null && _conjoint == null)
                {
                    if (_client.Num == _co_numh)
                        _conjoint = Concubin.GetConcubin(_co_numf);
                    else
                        _conjoint = Concubin.GetConcubin(_co_numh);
                }

                return _conjoint; 
            }
        }

        public decimal NumHomme
        {
            get { return _co_numh; }
            // Like every setter below, it assigns and notifies only when the value differs, so
            // writing the same value raises no change.
            set
            {
                if (_co_numh != value)
                {
                    _co_numh = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public decimal NumFemme
        {
            get { return _co_numf; }
            set
            {
                if (_co_numf != value)
                {
                    _co_numf = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public TypeEvenementEtatCivil Situation
        {
            // The stored decimal is cast through int, so a value that no TypeEvenementEtatCivil
            // member defines is still returned as a numeric enum value.
            get { return (TypeEvenementEtatCivil)(int)_co_situa; }
            set
            {
                if (_co_situa != (decimal)(int) value)
                {
                    _co_situa = (decimal)(int) value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// DataMapField pairs the column with a CodeVariableJuridique key, and for dates a Type
        /// string such as "D:d MMMM yyyy".
        /// </summary>
        [DataMapField("CO_DATE", CodeVariableJuridique = "*DATE_EVENEMENT", Type = "D:d MMMM yyyy")]
        public DateTime DateEvenement
        {
            get { return _co_date; }
            set
            {
                if (_co_date != value)
                {
                    _co_date = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_LIEUM", CodeVariableJuridique = "*VILLE_MARIAGE")]
        public string LieuMariage
        {
            get { return _co_lieum; }
            set
            {
                if (_co_lieum != value)
                {
                    _co_lieum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_CLIEUM", CodeVariableJuridique = "*CODE_POSTAL_MARIAGE")]
        public string CodePostalLieuMariage
        {
            get { return _co_clieum; }
            set
            {
                if (_co_clieum != value)
                {
                    _co_clieum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_PAYSM", CodeVariableJuridique = "*PAYS_MARIAGE")]
        public string PaysMariage
        {
            get { return _co_paysm; }
            set
            {
                if (_co_paysm != value)
                {
                    _co_paysm = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Backed by CO_NPAYSC, unlike PaysNotaire, which is backed by CO_PAYSC.
        /// </summary>
        public string PaysChangementRegime
        {
            get { return _co_npaysc; }
            set
            {
                if (_co_npaysc != value)
                {
                    _co_npaysc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_PAYSC", CodeVariableJuridique = "*PAYS_NOTAIRE")]
        public string PaysNotaire
        {
            get { return _co_paysc; }
            set
            {
                if (_co_paysc != value)
                {
                    _co_paysc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        
        /// <summary>
        /// Raw CO_REGC value; RegimeMatrimonial and RegimeMatrimonialString read the same field as
        /// an enum and as text.
        /// </summary>
        public decimal Coregc
        {
            get { return _co_regc; }
            set
            {
                if (_co_regc != value)
                {
                    _co_regc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public RegimeMatrimonial RegimeMatrimonial
        {
            // The enum view of CO_REGC; the setter compares through int, so a change made via
            // Coregc is seen here too.
            get { return (RegimeMatrimonial) (int)_co_regc; }
            set
            {
                if ((int)_co_regc != (int)value)
                {
                    _co_regc = (decimal)(int)value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_SITUA", CodeVariableJuridique = "*REGIME_MATRIMONIAL")]
        public String RegimeMatrimonialString
        {
            // Read-only: the text comes from EnumTools.GetDescriptionOfEnum for the regime stored
            // in _co_regc.
            get { return EnumTools.GetDescriptionOfEnum(typeof(RegimeMatrimonial), (RegimeMatrimonial)(int)_co_regc); }
        }

        public bool IsRegimeCommunaute
        {
            get
            {
                // True only for the six listed regimes, including PACS. Any other or undefined
                // value gives false.
                RegimeMatrimonial RMatrimonial = this.RegimeMatrimonial;
                if (RMatrimonial == RegimeMatrimonial.CommunauteUniverselleAC ||
                    RMatrimonial == RegimeMatrimonial.UniversellSansBienAffectes ||
                    RMatrimonial == RegimeMatrimonial.UniversellSansBienProtection ||
                    RMatrimonial == RegimeMatrimonial.UniversellSansBienAffectesNiProtection ||
                    RMatrimonial == RegimeMatrimonial.CommunauteDeBiensReduiteAuxAcquetsSC ||
                    RMatrimonial == RegimeMatrimonial.PACS)
                    return true;
                return false;
            }
        }

        public bool IsMariageOuPacs
        {
            get
            {
                // Depends only on CO_SITUA, not on the regime.
                return Situation == TypeEvenementEtatCivil.Mariage || Situation == TypeEvenementEtatCivil.PACS;
            }
        }

        [DataMapField("CO_NOTC", CodeVariableJuridique = "*NOM_NOTAIRE_MARIAGE")]
        public string NomNotaireAyantRecuActeMariage
        {
            get { return _co_notc; }
            set
            {
                if (_co_notc != value)
                {
                    _co_notc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_LIEUC", CodeVariableJuridique = "*VILLE_NOTAIRE")]
        public string LieuNotaire
        {
            get { return _co_lieuc; }
            set
            {
                if (_co_lieuc != value)
                {
                    _co_lieuc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_CLIEUC", CodeVariableJuridique = "*CODE_POSTAL_NOTAIRE")]
        public string CodePostalNotaire
        {
            get { return _co_clieuc; }
            set
            {
                if (_co_clieuc != value)
                {
                    _co_clieuc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_DATC", CodeVariableJuridique="*DATE_ACTE", Type="D:d MMMM yyyy")]
        public DateTime DateNotaire
        {
            get { return _co_datc; }
            set
            {
                if (_co_datc != value)
                {
                    _co_datc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Raw CO_NREGC value, stored as a ChangementRegimeMatrimonial code rather than a
        /// RegimeMatrimonial code.
        /// </summary>
        public decimal Co_nregc
        {
            get { return _co_nregc; }
            set
            {
                if (_co_nregc != value)
                {
                    _co_nregc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public RegimeMatrimonial ChangementRegimeMatrimonial
        {
            // CorrespondanceRegimeMatrimonial converts in both directions. The getter maps the
            // stored change code to a RegimeMatrimonial, and the setter maps the regime to a
            // change code before comparing and storing. Two regimes that map to the same code
            // therefore raise no change.
            get { return CorrespondanceRegimeMatrimonial.ToRegimeMatrimonial((ChangementRegimeMatrimonial)(int)_co_nregc ); }
            set
            {
                if ((int)_co_nregc != (int)CorrespondanceRegimeMatrimonial.ToChangementRegimeMatrimonial(value))
                {
                    _co_nregc = (decimal)(int)CorrespondanceRegimeMatrimonial.ToChangementRegimeMatrimonial(value);
                    NotifyPropertyChanged();
                }
            }
        }

        public string NomNotaireChangementRegime
        {
            get { return _co_nnotc; }
            set
            {
                if (_co_nnotc != value)
                {
                    _co_nnotc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string LieuChangementRegime
        {
            get { return _co_nlieuc; }
            set
            {
                if (_co_nlieuc != value)
                {
                    _co_nlieuc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string CodePostalChangementRegime
        {
            get { return _co_cnlieuc; }
            set
            {
                if (_co_cnlieuc != value)
                {
                    _co_cnlieuc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public DateTime DateChangementRegime
        {
            get { return _co_ndatc; }
            set
            {
                if (_co_ndatc != value)
                {
                    _co_ndatc = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_LIEUD", CodeVariableJuridique = "*VILLE_DIVORCE_OU_PACS")]
        public string LieuDivorceOuPacs
        {
            get { return _co_lieud; }
            set
            {
                if (_co_lieud != value)
                {
                    _co_lieud = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_CLIEUD", CodeVariableJuridique = "*CODE_POSTAL_DIVORCE_OU_PACS")]
        public string CodePostalDivorceOuPacs
        {
            get { return _co_clieud; }
            set
            {
                if (_co_clieud != value)
                {
                    _co_clieud = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// DataMapNum marks CO_NUM as this item's number; Save fills it for new items.
        /// </summary>
        [DataMapNum("CO_NUM")]
        public decimal Co_num
        {
            get { return _co_num; }
            set
            {
                if (_co_num != value)
                {
                    _co_num = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_APPEL", CodeVariableJuridique="*VILLE_COUR_APPEL")]
        public string LieuCourAppel
        {
            get { return _co_appel; }
            set
            {
                if (_co_appel != value)
                {
                    _co_appel = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [DataMapField("CO_DAPPEL", CodeVariableJuridique = "*DATE_APPEL", Type = "D:d MMMM yyyy")]
        public DateTime DateAppel
        {
            get { return _co_dappel; }
            set
            {
                if (_co_dappel != value)
                {
                    _co_dappel = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public String CoComp
        {
            get { return _co_comp; }
            set
            {
                if (_co_comp != value)
                {
                    _co_comp = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public String CoNComp
        {
            get { return _co_ncomp; }
            set
            {
                if (_co_ncomp != value)
                {
                    _co_ncomp = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public TypePACS TypePacs
        {
            // Same int-cast enum view as Situation, over CO_PTYPE, which starts at 0.
            get { return (TypePACS) (int)_co_ptype; }
            set
            {
                if (_co_ptype != (decimal) (int)value)
                {
                    _co_ptype = (decimal) (int)value;
                    NotifyPropertyChanged();
                }
            }
        }

        public decimal CO_PETAT
        {
            get { return _co_petat; }
            set
            {
                if (_co_petat != value)
                {
                    _co_petat = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public TypeDIVORCE TypeDivorce
        {
            // Enum view over CO_TYPED, which starts at 0.
            get { return (TypeDIVORCE)(int)_co_typed; }
            set
            {
                if (_co_typed != (decimal)(int)value)
                {
                    _co_typed = (decimal)(int)value;
                    NotifyPropertyChanged();
                }
            }
        }

        public DateTime CO_PDRUPT
        {
            get { return _co_pdrupt; }
            set
            {
                if (_co_pdrupt != value)
                {
                    _co_pdrupt = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public String CO_PNUM
        {
            get { return _co_pnum; }
            set
            {
                if (_co_pnum != value)
                {
                    _co_pnum = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public String PaysDivorceOuPacs
        {
            get { return _co_paysd; }
            set
            {
                if (_co_paysd != value)
                {
                    _co_paysd = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public String CO_INFDIV
        {
            get { return _co_infdiv; }
            set
            {
                if (_co_infdiv != value)
                {
                    _co_infdiv = value;
                    NotifyPropertyChanged();
                }
            }
        }
    }
}
