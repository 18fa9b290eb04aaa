/*
 * Holds one user's saved tracking-screen filter and favourite settings as a single row of the
 * SUIVFILT table, keyed by the UT_INIT initials column. GetSuivfilt creates an instance on the
 * shared WinnotDB connection and loads a row through the inherited Open. Loading runs through
 * DBExchange, which binds each private field to a column by reference. Every public property wraps
 * one of those fields. A setter changes the field and raises PropertyChanged only when the new
 * value differs, so bound views refresh only on real changes.
 */
using System;

using Ralbenex.Common.Data;

using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// One instance maps one SUIVFILT row. DatabaseItem supplies the persistence calls, such as
    /// Open, while this class supplies the column bindings and the table name.
    /// INotifyPropertyChanged lets UI bindings follow changes made through the properties.
    /// </summary>
    public class Suivfilt : DatabaseItem, INotifyPropertyChanged
    {
        #region "Variables"

        /// <summary>
        /// Primary-key value. It is null on a new instance until the Initiales setter or a load
        /// through DBExchange fills it.
        /// </summary>
        private String _ut_init;
        /// <summary>
        /// Each integer favourite field starts at 1, so an instance that has not been loaded
        /// reports 1 from every Favoris integer property.
        /// </summary>
        private int _fav_dos = 1;
        private int _fav_par = 1;
        private int _fav_req = 1;
        /// <summary>
        /// Int32 and int name the same type, so this field behaves exactly like its neighbours and
        /// also starts at 1.
        /// </summary>
        private Int32 _fav_dde = 1;
        private int _fav_dact = 1;
        private int _fav_dattr = 1;
        private int _fav_datte = 1;
        private int _fav_insc = 1;
        private int _fav_iborr = 1;
        private int _fav_pvi = 1;
        private int _fav_rad = 1;
        private int _fav_aae = 1;
        private int _fav_amt = 1;
        private int _fav_aca = 1;
        private int _fav_ace = 1;
        private int _fav_perv = 1;
        private int _fav_tac = 1;
        private int _fav_erin = 1;
        /// <summary>
        /// Backing field for FavorisEtatCasJur, starting at 1 like the other favourite integers.
        /// </summary>
        private int _fav_csjur = 1;
        /// <summary>
        /// These six column flags start true, so a fresh instance shows every column until loaded
        /// values replace them.
        /// </summary>
        private bool _fav_cdos = true;
        private bool _fav_ctit = true;
        private bool _fav_ccons = true;
        private bool _fav_cnot = true;
        private bool _fav_ctypd = true;
        private bool _fav_cdocn = true;
        /// <summary>
        /// Boolean fields with no initializer start false, so filters such as FiltreByUser and
        /// Masquer begin switched off.
        /// </summary>
        private Boolean _sf_gutil;
        private Boolean _sf_ghide;
        /// <summary>
        /// DateTime fields with no initializer hold DateTime.MinValue until set or loaded, and the
        /// date properties return that value as it is.
        /// </summary>
        private DateTime _sf_gddeb;
        private DateTime _sf_gdfin;
        private DateTime _sf_gddes;
        private DateTime _sf_gdfis;
        private Boolean _sf_tv1;
        private Boolean _sf_tv2;
        private Boolean _sf_tv3;
        private Boolean _sf_tv4;
        private Boolean _sf_rexp;
        private Boolean _sf_sem;
        /// <summary>
        /// String backing field for TaCodeSages. It is null until set or loaded, and DBExchange
        /// binds it with the argument 7.
        /// </summary>
        private string _sf_tch;
        private Boolean _sf_aeval;
        private Boolean _sf_aprod;
        private Boolean _sf_atest;
        private Boolean _sf_aprodV4;
        private Boolean _sf_atestV4;
        private Boolean _sf_acave;
        private Boolean _sf_acofr;
        private Boolean _sf_mrq14;
        private Boolean _sf_mrq15;
        private Boolean _sf_mrq16;
        /// <summary>
        /// Unlike the other flags in this group, _scec and _ants start true rather than false.
        /// </summary>
        private Boolean _scec = true;
        private Boolean _ants = true;
        /// <summary>
        /// Starts at 1 like the other favourite integers and backs FavorisEtatEtatCivil.
        /// </summary>
        private Int32 _fav_ec = 1;
        /// <summary>
        /// These four dates start at DateTime.MinValue and back the envoi and reception date
        /// properties further down.
        /// </summary>
        private DateTime _denv_ec;
        private DateTime _dfin_ec;
        private DateTime _drecd_ec;
        private DateTime _drecf_ec;

        #endregion

        #region "Constructeurs"

        // Bouchons pour création
        public Suivfilt() : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection) { }

        // Lecture directe d'un Suivfilt donné
        public static Suivfilt GetSuivfilt(String init)
        {
            // The new instance is built on the shared connection, and Open(init) then tries to
            // fill it. When Open returns false the half-built object is dropped and null is
            // returned, so every caller must check for null before using the result. For example,
            // GetSuivfilt("ABC") returns a filled object only when Open reports success.
            Suivfilt suivfilt = new Suivfilt();
            if (suivfilt.Open(init))
                return suivfilt;
            return null;
        }

        #endregion

        #region "Exchange DB"

        /// <summary>
        /// Each call pairs a column name with a field passed by ref, so the helper can read the
        /// field or assign it directly. Assignments made this way go straight to the field and
        /// bypass the property setters, so loading a row raises no PropertyChanged.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            // UT_INIT is declared as the key before any column is bound, and the next call binds
            // the same column to _ut_init with arguments 5 and true.
            this.DB_PrimaryKey(fex, "UT_INIT");
            this.DB_String(fex, "UT_INIT", ref this._ut_init, 5, true);
            this.DB_Boolean(fex, "SF_GUTIL", ref this._sf_gutil);
            this.DB_Boolean(fex, "SF_GHIDE", ref this._sf_ghide);
            this.DB_DateTime(fex, "SF_GDDEB", ref this._sf_gddeb);
            this.DB_DateTime(fex, "SF_GDFIN", ref this._sf_gdfin);
            this.DB_DateTime(fex, "SF_GDDES", ref this._sf_gddes);
            this.DB_DateTime(fex, "SF_GDFIS", ref this._sf_gdfis);
            // SF_REXP feeds RequisExpire, and the four SF_TV columns below feed TeleacteV1 to V4.
            this.DB_Boolean(fex, "SF_REXP", ref this._sf_rexp);
            
            this.DB_Boolean(fex, "SF_TV1", ref this._sf_tv1);
            this.DB_Boolean(fex, "SF_TV2", ref this._sf_tv2);
            this.DB_Boolean(fex, "SF_TV3", ref this._sf_tv3);
            this.DB_Boolean(fex, "SF_TV4", ref this._sf_tv4);

            // SF_TCH is bound to the string backing TaCodeSages with arguments 7 and true, the
            // same pattern used for UT_INIT.
            this.DB_String(fex, "SF_TCH", ref this._sf_tch, 7, true);
            this.DB_Boolean(fex, "SF_SEM", ref this._sf_sem);
            this.DB_Boolean(fex, "SF_AEVAL", ref this._sf_aeval);
            this.DB_Boolean(fex, "SF_APROD", ref this._sf_aprod);
            this.DB_Boolean(fex, "SF_ATEST", ref this._sf_atest);
            
            this.DB_Boolean(fex, "SF_ACAVE", ref this._sf_acave);
            this.DB_Boolean(fex, "SF_ACOFR", ref this._sf_acofr);
            // The six FAV_C columns bind the Boolean column flags whose in-memory default is true.
            this.DB_Boolean(fex, "FAV_CDOS", ref this._fav_cdos);
            this.DB_Boolean(fex, "FAV_CTIT", ref this._fav_ctit);
            this.DB_Boolean(fex, "FAV_CCONS", ref this._fav_ccons);
            this.DB_Boolean(fex, "FAV_CNOT", ref this._fav_cnot);
            this.DB_Boolean(fex, "FAV_CTYPD", ref this._fav_ctypd);
            this.DB_Boolean(fex, "FAV_CDOCN", ref this._fav_cdocn);

            // This block binds seventeen integer favourites, fav_dos through fav_erin, with column
            // names written in lower case.
            this.DB_Int(fex, "fav_dos", ref this._fav_dos);
            this.DB_Int(fex, "fav_par", ref this._fav_par);
            this.DB_Int(fex, "fav_req", ref this._fav_req);
            this.DB_Int(fex, "fav_dact", ref this._fav_dact);
            this.DB_Int(fex, "fav_dattr", ref this._fav_dattr);
            this.DB_Int(fex, "fav_datte", ref this._fav_datte);
            this.DB_Int(fex, "fav_insc", ref this._fav_insc);
            this.DB_Int(fex, "fav_iborr", ref this._fav_iborr);
            this.DB_Int(fex, "fav_pvi", ref this._fav_pvi);
            this.DB_Int(fex, "fav_rad", ref this._fav_rad);
            this.DB_Int(fex, "fav_aae", ref this._fav_aae);
            this.DB_Int(fex, "fav_amt", ref this._fav_amt);
            this.DB_Int(fex, "fav_aca", ref this._fav_aca);
            this.DB_Int(fex, "fav_ace", ref this._fav_ace);
            this.DB_Int(fex, "fav_perv", ref this._fav_perv);
            this.DB_Int(fex, "fav_tac", ref this._fav_tac);
            this.DB_Int(fex, "fav_erin", ref this._fav_erin);

            // The SF_MRQ columns back MasquerRequisEtat14, 15 and 16.
            this.DB_Boolean(fex, "SF_MRQ14", ref this._sf_mrq14);
            this.DB_Boolean(fex, "SF_MRQ15", ref this._sf_mrq15);
            this.DB_Boolean(fex, "SF_MRQ16", ref this._sf_mrq16);

            // SCEC and ANTS bind the two flags that start true, and FAV_EC binds the civil-status
            // favourite integer.
            this.DB_Boolean(fex, "SCEC", ref this._scec);
            this.DB_Boolean(fex, "ANTS", ref this._ants);
            this.DB_Int(fex, "FAV_EC", ref this._fav_ec);
            
            // The four envoi and reception dates are bound in the order _denv_ec, _dfin_ec,
            // _drecd_ec, _drecf_ec, using the column names written here.
            this.DB_DateTime(fex, "DENV_EC", ref this._denv_ec);
            this.DB_DateTime(fex, "DFIN_EC", ref this._dfin_ec);
            this.DB_DateTime(fex, "DRECD_CD", ref this._drecd_ec);
            this.DB_DateTime(fex, "DRECF_CF", ref this._drecf_ec);

            // The V4 flags are bound last and back AaseProdV4 and AaseTestV4.
            this.DB_Boolean(fex, "SF_APRODV4", ref this._sf_aprodV4);
            this.DB_Boolean(fex, "SF_ATESTV4", ref this._sf_atestV4);
        }

        /// <summary>
        /// The criteria argument is ignored, so every query or save for this class targets the
        /// SUIVFILT table.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "SUIVFILT";
        }

        #endregion

        #region "Proprietes"

        // PK
        public String Initiales
        {
            // Returns the key value, which is null on an instance that is neither loaded nor set.
            get { return this._ut_init; }
            set 
            {
                // String inequality compares contents, so assigning an equal string raises
                // nothing. Going from null to an empty string counts as a change.
                if (this._ut_init != value)
                {
                    this._ut_init = value;
                    NotifyPropertyChanged("Initiales");
                }
            }
        }

        // Autres
        public Int32 FavorisDossier
        {
            // Returns _fav_dos, the value bound to column fav_dos, which is 1 until loaded or set.
            get { return this._fav_dos; }
            set 
            {
                // On a new instance, assigning 1 changes nothing and raises no event. Assigning 2
                // stores 2 first and then raises "FavorisDossier", so handlers read the new value.
                if (this._fav_dos != value)
                {
                    this._fav_dos = value;
                    NotifyPropertyChanged("FavorisDossier");
                }
            }
        }

        public Int32 FavorisParapheur
        {
            // Backed by _fav_par, column fav_par, default 1.
            get { return this._fav_par; }
            set 
            {
                if (this._fav_par != value)
                {
                    this._fav_par = value;
                    NotifyPropertyChanged("FavorisParapheur");
                }
            }
        }

        public Int32 FavorisEtatRequis
        {
            // Backed by _fav_req, column fav_req, default 1.
            get { return this._fav_req; }
            set 
            {
                if (this._fav_req != value)
                {
                    this._fav_req = value;
                    NotifyPropertyChanged("FavorisEtatRequis");
                }
            }
        }

        public Int32 FavorisEtatDde
        {
            // Returns _fav_dde, which starts at 1.
            get { return this._fav_dde; }
            set 
            {
                if (this._fav_dde != value)
                {
                    this._fav_dde = value;
                    NotifyPropertyChanged("FavorisEtatDde");
                }
            }
        }

        public Int32 FavorisEtatDepotActe
        {
            // Backed by _fav_dact, column fav_dact, default 1.
            get { return this._fav_dact; }
            set 
            {
                if (this._fav_dact != value)
                {
                    this._fav_dact = value;
                    NotifyPropertyChanged("FavorisEtatDepotActe");
                }
            }
        }

        public Int32 FavorisEtatDepotAttr
        {
            // Backed by _fav_dattr, column fav_dattr.
            get { return this._fav_dattr; }
            set 
            {
                if (this._fav_dattr != value)
                {
                    this._fav_dattr = value;
                    NotifyPropertyChanged("FavorisEtatDepotAttr");
                }
            }
        }

        public Int32 FavorisEtatDepotAtte
        {
            // Backed by _fav_datte, column fav_datte.
            get { return this._fav_datte; }
            set 
            {
                if (this._fav_datte != value)
                {
                    this._fav_datte = value;
                    NotifyPropertyChanged("FavorisEtatDepotAtte");
                }
            }
        }

        public Int32 FavorisEtatInscription
        {
            // Backed by _fav_insc, column fav_insc.
            get { return this._fav_insc; }
            set 
            {
                if (this._fav_insc != value)
                {
                    this._fav_insc = value;
                    NotifyPropertyChanged("FavorisEtatInscription");
                }
            }
        }

        public Int32 FavorisEtatBorr
        {
            // Backed by _fav_iborr, column fav_iborr.
            get { return this._fav_iborr; }
            set 
            {
                if (this._fav_iborr != value)
                {
                    this._fav_iborr = value;
                    NotifyPropertyChanged("FavorisEtatBorr");
                }
            }
        }

        public Int32 FavorisEtatPvi
        {
            // Backed by _fav_pvi, column fav_pvi.
            get { return this._fav_pvi; }
            set 
            {
                if (this._fav_pvi != value)
                {
                    this._fav_pvi = value;
                    NotifyPropertyChanged("FavorisEtatPvi");
                }
            }
        }

        public Int32 FavorisEtatRadiation
        {
            // Backed by _fav_rad, column fav_rad.
            get { return this._fav_rad; }
            set 
            {
                if (this._fav_rad != value)
                {
                    this._fav_rad = value;
                    NotifyPropertyChanged("FavorisEtatRadiation");
                }
            }
        }

        public Int32 FavorisEtatAaeActe
        {
            // Backed by _fav_aae, column fav_aae.
            get { return this._fav_aae; }
            set 
            {
                if (this._fav_aae != value)
                {
                    this._fav_aae = value;
                    NotifyPropertyChanged("FavorisEtatAaeActe");
                }
            }
        }

        public Int32 FavorisEtatAaeMention
        {
            // Backed by _fav_amt, column fav_amt.
            get { return this._fav_amt; }
            set 
            {
                if (this._fav_amt != value)
                {
                    this._fav_amt = value;
                    NotifyPropertyChanged("FavorisEtatAaeMention");
                }
            }
        }

        public Int32 FavorisEtatAaeCA
        {
            // Backed by _fav_aca, column fav_aca.
            get { return this._fav_aca; }
            set 
            {
                if (this._fav_aca != value)
                {
                    this._fav_aca = value;
                    NotifyPropertyChanged("FavorisEtatAaeCA");
                }
            }
        }

        public Int32 FavorisEtatAaeCE
        {
            // Backed by _fav_ace, column fav_ace.
            get { return this._fav_ace; }
            set 
            {
                if (this._fav_ace != value)
                {
                    this._fav_ace = value;
                    NotifyPropertyChanged("FavorisEtatAaeCE");
                }
            }
        }

        public Int32 FavorisEtatPerval
        {
            // Backed by _fav_perv, column fav_perv.
            get { return this._fav_perv; }
            set 
            {
                if (this._fav_perv != value)
                {
                    this._fav_perv = value;
                    NotifyPropertyChanged("FavorisEtatPerval");
                }
            }
        }

        public Int32 FavorisEtatTAC
        {
            // Backed by _fav_tac, column fav_tac.
            get { return this._fav_tac; }
            set 
            {
                if (this._fav_tac != value)
                {
                    this._fav_tac = value;
                    NotifyPropertyChanged("FavorisEtatTAC");
                }
            }
        }

        public Int32 FavorisEtatErin
        {
            // Backed by _fav_erin, column fav_erin.
            get { return this._fav_erin; }
            set 
            {
                if (this._fav_erin != value)
                {
                    this._fav_erin = value;
                    NotifyPropertyChanged("FavorisEtatErin");
                }
            }
        }

        public Int32 FavorisEtatCasJur
        {
            // Returns _fav_csjur, which starts at 1.
            get { return this._fav_csjur; }
            set 
            {
                if (this._fav_csjur != value)
                {
                    this._fav_csjur = value;
                    NotifyPropertyChanged("FavorisEtatCasJur");
                }
            }
        }

        public bool FavorisColonneDossier
        {
            // Column flag backed by FAV_CDOS, true on a fresh instance.
            get { return this._fav_cdos; }
            set
            {
                if (this._fav_cdos != value)
                {
                    this._fav_cdos = value;
                    NotifyPropertyChanged("FavorisColonneDossier");
                }
            }
        }

        public bool FavorisColonneTitre
        {
            // Column flag backed by FAV_CTIT, default true.
            get { return this._fav_ctit; }
            set
            {
                if (this._fav_ctit != value)
                {
                    this._fav_ctit = value;
                    NotifyPropertyChanged("FavorisColonneTitre");
                }
            }
        }

        public bool FavorisColonneConservation
        {
            // Column flag backed by FAV_CCONS, default true.
            get { return this._fav_ccons; }
            set
            {
                if (this._fav_ccons != value)
                {
                    this._fav_ccons = value;
                    NotifyPropertyChanged("FavorisColonneConservation");
                }
            }
        }

        public bool FavorisColonneNotaire
        {
            // Column flag backed by FAV_CNOT, default true.
            get { return this._fav_cnot; }
            set
            {
                if (this._fav_cnot != value)
                {
                    this._fav_cnot = value;
                    NotifyPropertyChanged("FavorisColonneNotaire");
                }
            }
        }

        public bool FavorisColonneTypeDossier
        {
            // Column flag backed by FAV_CTYPD, default true.
            get { return this._fav_ctypd; }
            set
            {
                if (this._fav_ctypd != value)
                {
                    this._fav_ctypd = value;
                    NotifyPropertyChanged("FavorisColonneTypeDossier");
                }
            }
        }

        public bool FavorisColonneDocNum
        {
            // Column flag backed by FAV_CDOCN, default true.
            get { return this._fav_cdocn; }
            set
            {
                if (this._fav_cdocn != value)
                {
                    this._fav_cdocn = value;
                    NotifyPropertyChanged("FavorisColonneDocNum");
                }
            }
        }

        public Boolean FiltreByUser
        {
            // Backed by column SF_GUTIL and false until set or loaded.
            get { return this._sf_gutil; }
            set 
            {
                if (this._sf_gutil != value)
                {
                    this._sf_gutil = value;
                    NotifyPropertyChanged("FiltreByUser");
                }
            }
        }

        public Boolean Masquer
        {
            // Backed by column SF_GHIDE and false by default.
            get { return this._sf_ghide; }
            set 
            {
                if (this._sf_ghide != value)
                {
                    this._sf_ghide = value;
                    NotifyPropertyChanged("Masquer");
                }
            }
        }

        public DateTime DateDebut
        {
            // Backed by column SF_GDDEB and DateTime.MinValue until set or loaded.
            get { return this._sf_gddeb; }
            set 
            {
                // DateTime inequality compares only the tick count and ignores Kind, so a value
                // with the same ticks but a different Kind is neither stored nor announced.
                if (this._sf_gddeb != value)
                {
                    this._sf_gddeb = value;
                    NotifyPropertyChanged("DateDebut");
                }
            }
        }

        public DateTime DateFin
        {
            // Backed by column SF_GDFIN.
            get { return this._sf_gdfin; }
            set 
            {
                if (this._sf_gdfin != value)
                {
                    this._sf_gdfin = value;
                    NotifyPropertyChanged("DateFin");
                }
            }
        }

        public DateTime DateDebutSignature
        {
            // Backed by column SF_GDDES.
            get { return this._sf_gddes; }
            set 
            {
                if (this._sf_gddes != value)
                {
                    this._sf_gddes = value;
                    NotifyPropertyChanged("DateDebutSignature");
                }
            }
        }

        public DateTime DateFinSignature
        {
            // Backed by column SF_GDFIS.
            get { return this._sf_gdfis; }
            set 
            {
                if (this._sf_gdfis != value)
                {
                    this._sf_gdfis = value;
                    NotifyPropertyChanged("DateFinSignature");
                }
            }
        }

        public Boolean TeleacteV1
        {
            // Backed by column SF_TV1 and false by default, like the other three TeleacteV
            // properties.
            get { return this._sf_tv1; }
            set 
            {
                if (this._sf_tv1 != value)
                {
                    this._sf_tv1 = value;
                    NotifyPropertyChanged("TeleacteV1");
                }
            }
        }

        public Boolean TeleacteV2
        {
            // Backed by column SF_TV2.
            get { return this._sf_tv2; }
            set 
            {
                if (this._sf_tv2 != value)
                {
                    this._sf_tv2 = value;
                    NotifyPropertyChanged("TeleacteV2");
                }
            }
        }

        public Boolean TeleacteV3
        {
            // Backed by column SF_TV3.
            get { return this._sf_tv3; }
            set 
            {
                if (this._sf_tv3 != value)
                {
                    this._sf_tv3 = value;
                    NotifyPropertyChanged("TeleacteV3");
                }
            }
        }

        public Boolean TeleacteV4
        {
            // Backed by column SF_TV4.
            get { return this._sf_tv4; }
            set 
            {
                if (this._sf_tv4 != value)
                {
                    this._sf_tv4 = value;
                    NotifyPropertyChanged("TeleacteV4");
                }
            }
        }

        public Boolean RequisExpire
        {
            // Backed by column SF_REXP.
            get { return this._sf_rexp; }
            set 
            {
                if (this._sf_rexp != value)
                {
                    this._sf_rexp = value;
                    NotifyPropertyChanged("RequisExpire");
                }
            }
        }

        public Boolean Semestre
        {
            // Backed by column SF_SEM.
            get { return this._sf_sem; }
            set 
            {
                if (this._sf_sem != value)
                {
                    this._sf_sem = value;
                    NotifyPropertyChanged("Semestre");
                }
            }
        }

        public String TaCodeSages
        {
            // Returns _sf_tch, which is null until set or loaded.
            get { return this._sf_tch; }
            set 
            {
                // String comparison is by content, so only a different text, or a change between
                // null and non-null, stores the value and raises "TaCodeSages".
                if (this._sf_tch != value)
                {
                    this._sf_tch = value;
                    NotifyPropertyChanged("TaCodeSages");
                }
            }
        }

        public Boolean AaseEval
        {
            // Backed by column SF_AEVAL.
            get { return this._sf_aeval; }
            set 
            {
                if (this._sf_aeval != value)
                {
                    this._sf_aeval = value;
                    NotifyPropertyChanged("AaseEval");
                }
            }
        }

        public Boolean AaseProd
        {
            // Backed by column SF_APROD.
            get { return this._sf_aprod; }
            set 
            {
                if (this._sf_aprod != value)
                {
                    this._sf_aprod = value;
                    NotifyPropertyChanged("AaseProd");
                }
            }
        }

        public Boolean AaseTest
        {
            // Backed by column SF_ATEST.
            get { return this._sf_atest; }
            set 
            {
                if (this._sf_atest != value)
                {
                    this._sf_atest = value;
                    NotifyPropertyChanged("AaseTest");
                }
            }
        }

        public Boolean AaseProdV4
        {
            // Backed by column SF_APRODV4.
            get { return this._sf_aprodV4; }
            set
            {
                if (this._sf_aprodV4 != value)
                {
                    this._sf_aprodV4 = value;
                    NotifyPropertyChanged("AaseProdV4");
                }
            }
        }

        public Boolean AaseTestV4
        {
            // Backed by column SF_ATESTV4.
            get { return this._sf_atestV4; }
            set
            {
                if (this._sf_atestV4 != value)
                {
                    this._sf_atestV4 = value;
                    NotifyPropertyChanged("AaseTestV4");
                }
            }
        }

        public Boolean AaseCave
        {
            // Backed by column SF_ACAVE.
            get { return this._sf_acave; }
            set 
            {
                if (this._sf_acave != value)
                {
                    this._sf_acave = value;
                    NotifyPropertyChanged("AaseCave");
                }
            }
        }

        public Boolean AaseCoffre
        {
            // Backed by column SF_ACOFR.
            get { return this._sf_acofr; }
            set 
            {
                if (this._sf_acofr != value)
                {
                    this._sf_acofr = value;
                    NotifyPropertyChanged("AaseCoffre");
                }
            }
        }

        public Boolean MasquerRequisEtat14
        {
            // Backed by column SF_MRQ14 and false by default.
            get { return this._sf_mrq14; }
            set 
            {
                if (this._sf_mrq14 != value)
                {
                    this._sf_mrq14 = value;
                    NotifyPropertyChanged("MasquerRequisEtat14");
                }
            }
        }

        public Boolean MasquerRequisEtat15
        {
            // Backed by column SF_MRQ15.
            get { return this._sf_mrq15; }
            set 
            {
                if (this._sf_mrq15 != value)
                {
                    this._sf_mrq15 = value;
                    NotifyPropertyChanged("MasquerRequisEtat15");
                }
            }
        }

        public Boolean MasquerRequisEtat16
        {
            // Backed by column SF_MRQ16.
            get { return this._sf_mrq16; }
            set 
            {
                if (this._sf_mrq16 != value)
                {
                    this._sf_mrq16 = value;
                    NotifyPropertyChanged("MasquerRequisEtat16");
                }
            }
        }

        public Boolean Scec
        {
            // Backed by column SCEC. It starts true, so assigning true to a fresh instance raises
            // nothing.
            get { return this._scec; }
            set 
            {
                if (this._scec != value)
                {
                    this._scec = value;
                    NotifyPropertyChanged("Scec");
                }
            }
        }


        public Boolean Ants
        {
            // Backed by column ANTS and true by default, like Scec.
            get { return this._ants; }
            set 
            {
                if (this._ants != value)
                {
                    this._ants = value;
                    NotifyPropertyChanged("Ants");
                }
            }
        }

        public Int32 FavorisEtatEtatCivil
        {
            // Backed by column FAV_EC with default 1.
            get { return this._fav_ec; }
            set 
            {
                if (this._fav_ec != value)
                {
                    this._fav_ec = value;
                    NotifyPropertyChanged("FavorisEtatEtatCivil");
                }
            }
        }

        public DateTime DateDebutEnvoi
        {
            // Backed by column DENV_EC and DateTime.MinValue until set or loaded.
            get { return this._denv_ec; }
            set 
            {
                if (this._denv_ec != value)
                {
                    this._denv_ec = value;
                    NotifyPropertyChanged("DateDebutEnvoi");
                }
            }
        }

        public DateTime DateFinEnvoi
        {
            // Backed by column DFIN_EC.
            get { return this._dfin_ec; }
            set 
            {
                if (this._dfin_ec != value)
                {
                    this._dfin_ec = value;
                    NotifyPropertyChanged("DateFinEnvoi");
                }
            }
        }

        public DateTime DateReceptionDebutEC
        {
            // Returns _drecd_ec, which DBExchange binds to the column named DRECD_CD.
            get { return this._drecd_ec; }
            set 
            {
                if (this._drecd_ec != value)
                {
                    this._drecd_ec = value;
                    NotifyPropertyChanged("DateReceptionDebutEC");
                }
            }
        }

        public DateTime DateReceptionFinEC
        {
            // Returns _drecf_ec, which DBExchange binds to the column named DRECF_CF.
            get { return this._drecf_ec; }
            set 
            {
                if (this._drecf_ec != value)
                {
                    this._drecf_ec = value;
                    NotifyPropertyChanged("DateReceptionFinEC");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// The event stays null while nothing is subscribed, which is why the raiser checks it
        /// before invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only the setters of this class call this helper. The name passed must match the property
        /// name exactly, because binding consumers use it to decide which property to re-read.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            // The null test skips the call when there are no subscribers. Otherwise this instance
            // is passed as sender together with the property name.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
