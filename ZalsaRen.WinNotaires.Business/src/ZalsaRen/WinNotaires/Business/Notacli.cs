/*
 * Maps one row of the NOTACLI table, which links a client, a notaire and an acte, together with a
 * signing notaire number (NOT_NUMS) and a signing flag (SIGNATAIRE). DBExchange binds each column
 * to a private field, and every property setter raises a change notification only when the value
 * actually changes. The static lookups delegate to NotacliCollection and keep only its first row.
 * SetSignatureLocale writes the signing notaire number back to its initial value and saves at
 * once; NotacliCollection.SetSignatureLocale calls it for every row of an acte.
 */
using Ralbenex.Common.Data;
using ZalsaRen.Common.Text;


namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Représente une liste de notaires assistés
    /// </summary>
    public class Notacli : DatabaseItem
    {

        private decimal _cli_num;
        private decimal _not_num;
        private decimal _act_num;
        /// <summary>
        /// Starts at decimal.MinusOne, the same value SetSignatureLocale writes back, so a new row
        /// and a reset row carry the same signing notaire number.
        /// </summary>
        private decimal _not_num_signature = decimal.MinusOne;
        /// <summary>
        /// Defaults to true here and again in the constructor, so a new link counts as signing
        /// unless it is set otherwise.
        /// </summary>
        private bool _isSigneRecueil = true;

        protected override void DBExchange(FieldExchange fex)
        {
            // The key is the pair client number and notaire number; ACT_NUM is mapped below but is
            // not part of the key.
            DB_PrimaryKey(fex, "NOTACLI.CLI_NUM AS ICLINUM, NOTACLI.NOT_NUM AS INOTNUM");
            DB_Decimal(fex, "NOTACLI.CLI_NUM AS ICLINUM", ref _cli_num);
            DB_Decimal(fex, "NOTACLI.NOT_NUM AS INOTNUM", ref _not_num);
            DB_Decimal(fex, "NOTACLI.ACT_NUM AS IACTNUM", ref _act_num);

            // These two columns are bound without a NOTACLI prefix or alias, unlike the three key
            // columns above.
            DB_Decimal(fex, "NOT_NUMS", ref _not_num_signature);
            DB_Boolean(fex, "SIGNATAIRE", ref _isSigneRecueil);
        }

        /// <summary>
        /// Returns the same table name whatever the criteria.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "NOTACLI";
        }

        #region PROPERTIES

        public decimal CliNum
        {
            get
            {
                return this._cli_num;
            }
            set
            {
                // The comparison means that assigning an equal value raises no notification.
                if (this._cli_num != value)
                {
                    this._cli_num = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Chaine correspondant au champ NOTACLI.NOT_NUM
        /// </summary>
        public decimal NotNum
        {
            get
            {
                return this._not_num;
            }
            set
            {
                if (this._not_num != value)
                {
                    this._not_num = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        public decimal ActNum
        {
            get
            {
                return this._act_num;
            }
            set
            {
                if (this._act_num != value)
                {
                    this._act_num = value;
                    this.NotifyPropertyChanged();
                }
            }
        }      

        /// <summary>
        /// Chaine correspondant au champ NOTACLI.NOT_NUMS
        /// </summary>
        [DataMapNumAttribute("NOT_NUMS")]
        public decimal NumeroNotaireSignature
        {
            get { return this._not_num_signature; }
            set
            {
                if (this._not_num_signature != value)
                {
                    this._not_num_signature = value;
                    this.NotifyPropertyChanged("NumeroNotaireSignature");
                }
            }
        }

        /// <summary>
        /// Ce client signe-t-il?
        /// </summary>
        [DataMapNumAttribute("SIGNATAIRE")]
        public bool IsSigneRecueil
        {
            get { return this._isSigneRecueil; }
            set 
            {
                if (this._isSigneRecueil != value)
                {
                    this._isSigneRecueil = value;
                    this.NotifyPropertyChanged("IsSigneRecueil");
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initialise une nouvelle instance de la classe Notacli
        /// </summary>
        public Notacli()
            : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
        {
            _isSigneRecueil = true;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Returns the first row loaded for this client and acte, or null when the open fails or
        /// nothing matches.
        /// </summary>
        public static Notacli GetNotacliFromClientNumActNum(decimal clientNum, decimal acteNum)
        {
            NotacliCollection coll = NotacliCollection.FromClientNumActNum(clientNum, acteNum);
            if (coll != null && coll.Count > 0)
                return coll[0];

            return null;
        }

        /// <summary>
        /// Same pattern keyed on client and notaire, which are the two columns of the primary key.
        /// </summary>
        public static Notacli GetNotacliFromClientNumNotNum(decimal clientNum, decimal notNum)
        {
            NotacliCollection coll = NotacliCollection.FromClientNumNotNum(clientNum, notNum);
            if (coll != null && coll.Count > 0)
                return coll[0];

            return null;
        }
        #endregion

        /// <summary>
        /// Saves immediately, so resetting every link of an acte costs one save per row.
        /// </summary>
        internal void SetSignatureLocale()
        {
            NumeroNotaireSignature = decimal.MinusOne;
            this.Save();
        }
    }
}
