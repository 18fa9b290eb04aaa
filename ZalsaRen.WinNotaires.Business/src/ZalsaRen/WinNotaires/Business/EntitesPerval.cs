using System;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
    // Members that the Perval declaration of a deed (part 046) reads from the office database.

    public partial class DesignationActe
    {
        private decimal _dsg_prxim;
        private decimal _dsg_mtloy;
        private decimal _dsg_prxtot;
        private decimal _dsg_renvia;
        private decimal _dsg_prxct;
        private bool _dsg_jouiss;

        private void DBExchangePerval(FieldExchange fex)
        {
            DB_Decimal(fex, "DSG_PRXIM", ref _dsg_prxim);
            DB_Decimal(fex, "DSG_MTLOY", ref _dsg_mtloy);
            DB_Decimal(fex, "DSG_PRXTOT", ref _dsg_prxtot);
            DB_Decimal(fex, "DSG_RENVIA", ref _dsg_renvia);
            DB_Decimal(fex, "DSG_PRXCT", ref _dsg_prxct);
            DB_Boolean(fex, "DSG_JOUISS", ref _dsg_jouiss);
        }

        /// <summary>The price of the property alone, furniture excluded.</summary>
        public decimal Prxim { get { return _dsg_prxim; } set { _dsg_prxim = value; NotifyPropertyChanged("Prxim"); } }

        /// <summary>The yearly rent of a let property.</summary>
        public decimal Mtloy { get { return _dsg_mtloy; } set { _dsg_mtloy = value; NotifyPropertyChanged("Mtloy"); } }

        /// <summary>The part of the price paid in cash.</summary>
        public decimal Prxtot { get { return _dsg_prxtot; } set { _dsg_prxtot = value; NotifyPropertyChanged("Prxtot"); } }

        /// <summary>The life annuity part of the price.</summary>
        public decimal Renvia { get { return _dsg_renvia; } set { _dsg_renvia = value; NotifyPropertyChanged("Renvia"); } }

        /// <summary>The part of the price on the seller's credit (paid later).</summary>
        public decimal Prxct { get { return _dsg_prxct; } set { _dsg_prxct = value; NotifyPropertyChanged("Prxct"); } }

        /// <summary>Whether ownership and possession pass on the day of the deed.</summary>
        public bool Jouiss { get { return _dsg_jouiss; } set { _dsg_jouiss = value; NotifyPropertyChanged("Jouiss"); } }
    }

    public partial class Creance
    {
        private decimal _pre_taux;
        private DateTime _pre_dtexig;
        private string _pre_etab;

        private void DBExchangePerval(FieldExchange fex)
        {
            DB_Decimal(fex, "PRE_TAUX", ref _pre_taux);
            DB_DateTime(fex, "PRE_DTEXIG", ref _pre_dtexig);
            DB_String(fex, "PRE_ETAB", ref _pre_etab, 100, true);
            DBExchangeDataMap(fex);
        }

        /// <summary>The interest rate, in percent.</summary>
        public decimal Taux { get { return _pre_taux; } set { _pre_taux = value; NotifyPropertyChanged("Taux"); } }

        /// <summary>The latest date the loan falls due.</summary>
        public DateTime DateExigibiliteExtreme { get { return _pre_dtexig; } set { _pre_dtexig = value; NotifyPropertyChanged("DateExigibiliteExtreme"); } }

        /// <summary>The lender.</summary>
        public string Etablissement { get { return _pre_etab; } set { _pre_etab = value; NotifyPropertyChanged("Etablissement"); } }

        /// <summary>The guarantees of the loan (GARANTIE rows of the loan).</summary>
        public Garanties Garanties { get { return Garanties.FromPreNum(Num); } }
    }

    public partial class Garantie
    {
        private decimal _pre_num;

        /// <summary>The loan the guarantee secures.</summary>
        public decimal PreNum { get { return _pre_num; } set { _pre_num = value; } }

        /// <summary>The clients who stand surety.</summary>
        public Cautions Cautions { get { return Cautions.GetCautions(this); } }

        /// <summary>The properties the guarantee encumbers (mortgage, lien).</summary>
        public ImmeublesGreves ImmeublesGreves { get { return ImmeublesGreves.FromGarNum(Num); } }
    }

    public class Garanties : DatabaseCollection<Garantie>
    {
        public static Garanties FromPreNum(decimal preNum)
        {
            Garanties coll = new Garanties();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("PRE_NUM", preNum);
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>A property encumbered by a guarantee (GARIMM: GAR_NUM, DA_NUM).</summary>
    public class ImmeubleGreve : DatabaseItemWithTransac
    {
        private decimal _gar_num;
        private decimal _da_num;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "GAR_NUM,DA_NUM");
            DB_Decimal(fex, "GAR_NUM", ref _gar_num);
            DB_Decimal(fex, "DA_NUM", ref _da_num);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "GARIMM";
        }

        public ImmeubleGreve() : base(WinnotDB.Connection) { }

        public decimal GarNum { get { return _gar_num; } set { _gar_num = value; } }
        public decimal BienId { get { return _da_num; } set { _da_num = value; } }
    }

    public partial class ImmeublesGreves : DatabaseCollection<ImmeubleGreve>
    {
        public static ImmeublesGreves FromGarNum(decimal garNum)
        {
            ImmeublesGreves coll = new ImmeublesGreves();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("GAR_NUM", garNum);
            coll.Open(criteria);
            return coll;
        }
    }

    public partial class EffetRelatif
    {
        private int _efr_typact;

        /// <summary>The kind of the title deed (acquisition, exchange, succession...).</summary>
        public TypeActeEffetRelatif TypeEffetRelatif
        {
            get { return (TypeActeEffetRelatif)_efr_typact; }
            set { if (_efr_typact != (int)value) { _efr_typact = (int)value; NotifyPropertyChanged("TypeEffetRelatif"); } }
        }
    }

    public partial class PervalBanque
    {
        private string _valeur;

        /// <summary>The bank's code in the Perval reference.</summary>
        public string Valeur { get { return _valeur; } }

        /// <summary>The bank's name in the Perval reference.</summary>
        public string Description { get { return Nom; } }

        /// <summary>The whole reference of lending banks.</summary>
        public static PervalBanqueCollection GetAll()
        {
            PervalBanqueCollection coll = new PervalBanqueCollection();
            coll.Open(new DatabaseCriteria());
            return coll;
        }
    }

    public class PervalBanqueCollection : DatabaseCollection<PervalBanque> { }
}
