/*
 * Loads and maintains the links between EDD records and a property, its lots and its cadastre
 * entries, as stored in EDD_LIEN. EddLienNativeTable reads raw link rows for one property.
 * EddLienCollection joins EDD to EDD_LIEN and exposes Edd items, each paired with its EddLien
 * link. Its factory methods build a filter and store the owning property and the lot or cadastre
 * key on the collection before opening it. PrepareJoinedItem later copies those keys onto each
 * link. EddLien maps one EDD_LIEN row and gets its key from WinnotTools when it is first saved.
 */
using System.ComponentModel;
using System.Diagnostics;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class EddLienNativeTable : DatabaseCollection<EddLien>
    {
        /// <summary>
        /// Returns every EDD_LIEN row whose DA_NUM equals biennum as plain EddLien items, without
        /// the EDD join, or null when Open fails.
        /// </summary>
        public static EddLienNativeTable FromBien(decimal biennum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("EDD_LIEN.DA_NUM", biennum);
            EddLienNativeTable collection = new EddLienNativeTable();
            if (!collection.Open(criteria))
                return null;
            return collection;
        }
    }
    public class EddLienCollection : LinkedDatabaseCollection<Edd, EddLien>
    {
        /// <summary>
        /// The value -1 marks each key as unset. PrepareJoinedItem copies the lot and cadastre keys
        /// only when they are 0 or more, and copies the property key only when it is above 0.
        /// </summary>
        decimal _lot_pk = -1;
        decimal _result_lot_pk = -1;
        decimal _biennum = -1;
        decimal _cadanum = -1;
        /// <summary>
        /// Keeps the enum's default when the parameterless constructor is used; PrepareJoinedItem
        /// writes this value onto every prepared Edd.
        /// </summary>
        TypeEdd _typeedd;

        public EddLienCollection() { }
        public EddLienCollection(decimal biennum, TypeEdd typeedd)
        {
            _biennum = biennum;
            _typeedd = typeedd;
        }


        /// <summary>
        /// Returns the EDD_LIEN row that the base collection paired with the given Edd.
        /// </summary>
        public EddLien GetEddLien(Edd item)
        {
            return GetLink(item);
        }



        /// <summary>
        /// The same property number filters both tables, so the join returns only this property's
        /// links. IS_VOLUME is true only for EddVol, so an EddVol collection holds volume EDDs and
        /// any other type holds non-volume ones. Returns null when Open fails.
        /// </summary>
        public static EddLienCollection FromBien(decimal biennum, TypeEdd type_edd)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("EDD.DA_NUM", biennum);
            criteria.AddFilter("EDD_LIEN.DA_NUM", biennum);
            criteria.AddFilter("EDD.IS_VOLUME", (type_edd == TypeEdd.EddVol));

            EddLienCollection collection = new EddLienCollection(biennum, type_edd);
            if (!collection.Open(criteria))
                return null;

            return collection;
        }
        /// <summary>
        /// Loads the EDDs in which the given lot is a constituent. The asserts require a volume lot
        /// and the Ordinaire type, so in debug builds the IS_VOLUME filter is always false.
        /// </summary>
        internal static EddLienCollection FromLotConstituant(Lot lot, TypeEdd type_edd)
        {
            Debug.Assert(lot.IsVolume);
            Debug.Assert(type_edd == TypeEdd.Ordinaire);

            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("EDD.DA_NUM", lot.BienId);
            criteria.AddFilter("EDD_LIEN.DA_NUM", lot.BienId);
            criteria.AddFilter("EDD_LIEN.CONST_LOT", lot.Id);
            criteria.AddFilter("EDD.IS_VOLUME", (type_edd == TypeEdd.EddVol));

            EddLienCollection collection = new EddLienCollection(lot.BienId, type_edd);
            // Stored so that every link prepared through this collection gets ConstituantLot set
            // to this lot.
            collection._lot_pk = lot.Id;
            
            if (!collection.Open(criteria))
                return null;

            return collection;
        }
        /// <summary>
        /// Loads the EDDs whose link names the given lot as the resultant lot; unlike
        /// FromLotConstituant, it asserts nothing about the lot or the type.
        /// </summary>
        internal static EddLienCollection FromLotResultant(Lot lot, TypeEdd type_edd)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("EDD.DA_NUM", lot.BienId);
            criteria.AddFilter("EDD_LIEN.DA_NUM", lot.BienId);
            criteria.AddFilter("EDD_LIEN.RESULT_LOT", lot.Id);
            criteria.AddFilter("EDD.IS_VOLUME", (type_edd == TypeEdd.EddVol));

            EddLienCollection collection = new EddLienCollection(lot.BienId, type_edd);
            // Stored so every link prepared through this collection gets ResultantLot set to
            // this lot.
            collection._result_lot_pk = lot.Id;

            if (!collection.Open(criteria))
                return null;

            return collection;
        }
        internal static EddLienCollection FromCadastreConstituant(Cadastre cadastre, TypeEdd type_edd)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("EDD.DA_NUM", cadastre.BienId);
            criteria.AddFilter("EDD_LIEN.DA_NUM", cadastre.BienId);
            criteria.AddFilter("EDD_LIEN.CONST_CAD", cadastre.Id);
            criteria.AddFilter("EDD.IS_VOLUME", (type_edd == TypeEdd.EddVol));

            EddLienCollection collection = new EddLienCollection(cadastre.BienId, type_edd);
            // Stored so that every link prepared through this collection gets ConstituantCadastre
            // set to this cadastre entry.
            collection._cadanum = cadastre.Id;

            if (!collection.Open(criteria))
                return null;

            return collection;
        }

        /// <summary>
        /// Sorts the collection in place as a side effect and then returns the last item, which has
        /// the latest signature date. For example, two EDDs signed on the same day with publication
        /// order 2 and 5 give the one published at 5. Returns null on an empty collection.
        /// </summary>
        public Edd GetLastEddModificatif()
        {
            SortByDateSignatureDatePublicationNum();
            if (this.Count > 0)
                return this[this.Count - 1];
            return null;
        }
        /// <summary>
        /// The comparers apply in order, each later one breaking ties left by the earlier ones, so
        /// Id decides only when both dates are equal.
        /// </summary>
        public void SortByDateSignatureDatePublicationNum()
        {
            Sort(new FuncComparer<Edd>(
                delegate(Edd a) { return a.DateSignature; }, ListSortDirection.Ascending),
                new FuncComparer<Edd>(
                delegate(Edd a) { return a.DatePublication; }, ListSortDirection.Ascending),
                new FuncComparer<Edd>(
                delegate(Edd a) { return a.Id; }, ListSortDirection.Ascending));
        }
        /// <summary>
        /// Fills an Edd and its link from the keys the factory stored. BienId is settled on the
        /// item before it is copied to link.BienNum, which is what the closing assert checks.
        /// </summary>
        protected override void PrepareJoinedItem(Edd item, EddLien link)
        {
            // An item whose BienId is 0 takes the collection's property key. If the collection has
            // none (-1), both the item and the link keep 0.
            if (_biennum > 0 && item.BienId == 0)
                item.BienId = _biennum;

            link.BienNum = item.BienId;
            item.TypeEDD = _typeedd;

            link.EDDNum = item.Id;
            item.TypeEDD = _typeedd;

            // The test is >= 0 so the -1 default is skipped; a stored key of 0 would still be
            // copied.
            if (this._lot_pk >= 0)
                link.ConstituantLot = _lot_pk;

            if (this._result_lot_pk >= 0)
                link.ResultantLot = _result_lot_pk;

            if (this._cadanum >= 0)
                link.ConstituantCadastre = _cadanum;

            Debug.Assert(item.BienId == link.BienNum, "EddLien.BienNum et Cadastre.BienNum differents");
        }
        /// <summary>
        /// The factory filters name columns from both EDD and EDD_LIEN, so they depend on this
        /// join.
        /// </summary>
        protected override string DBJoin()
        {
            return "EDD JOIN EDD_LIEN ON EDD.EDD_NUM = EDD_LIEN.EDD_NUM";
        }
    }
    /// <summary>
    /// One EDD_LIEN row: ties an EDD (EDD_NUM) to a property (DA_NUM) and, when set, to a
    /// constituent cadastre entry, a constituent lot or a resultant lot.
    /// </summary>
    public class EddLien : Ralbenex.WinNotaires.Data.DatabaseItemWithTransac
    {
        #region methodes
        /// <summary>
        /// The aliases keep these columns apart from EDD's own DA_NUM and EDD_NUM when the row is
        /// read through EddLienCollection's join.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "EDDLIENNUM");

            DB_Decimal(fex, "EDDLIENNUM", ref _eddliennum);
            DB_Decimal(fex, "EDD_LIEN.DA_NUM AS ELDAN", ref _da_num);
            DB_Decimal(fex, "EDD_LIEN.EDD_NUM AS ELEDN", ref _edd_num);
            DB_Decimal(fex, "EDD_LIEN.CONST_CAD AS CONSTCAD", ref _const_cad);
            DB_Decimal(fex, "EDD_LIEN.CONST_LOT AS CONSTLOT", ref _const_lot);
            DB_Decimal(fex, "EDD_LIEN.RESULT_LOT AS RESULTLOT", ref _result_lot);
        }
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "EDD_LIEN";
        }
        #endregion

        #region Champs
        /// <summary>
        /// -1 means no key has been assigned; GetNewID fetches one only while this is not above 0.
        /// </summary>
        private decimal _eddliennum = -1;
        private decimal _da_num;
        internal decimal _edd_num;
        private decimal _const_cad;
        private decimal _const_lot;
        private decimal _result_lot;
        #endregion

        #region proprietes
        public EddLien()
            : base(Ralbenex.WinNotaires.Data.WinnotDB.Connection)
        { }

        /// <summary>
        /// Loads a single link by EDD_NUM in Singleton mode; returns null when Open fails.
        /// </summary>
        public static EddLien GetEddLienForTestingOnly(decimal edd_num)
        {
            EddLien item = new EddLien();
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Singleton);
            criteria.AddFilter("EDD_NUM", edd_num);
            if (item.Open(criteria))
                return item;

            return null;
        }

        public decimal EddLienNum
        {
            get { return _eddliennum; }
            set
            {
                if (_eddliennum != value)
                {
                    _eddliennum = value;
                    NotifyPropertyChanged("EddLienNum");
                }
            }
        }
        public decimal BienNum
        {
            get { return _da_num; }
            set
            {
                if (_da_num != value)
                {
                    _da_num = value;
                    NotifyPropertyChanged("DaNum");
                }
            }
        }
        public decimal EDDNum
        {
            get { return _edd_num; }
            set
            {
                if (_edd_num != value)
                {
                    _edd_num = value;
                    NotifyPropertyChanged("EDDNum");
                }
            }
        }

        public decimal ConstituantCadastre
        {
            get
            {
                return _const_cad;
            }
            set
            {
                if (_const_cad != value)
                {
                    _const_cad = value;
                    NotifyPropertyChanged("ConstituantCadastre");
                }
            }
        }
        public decimal ConstituantLot
        {
            get { return _const_lot; }
            set
            {
                if (_const_lot != value)
                {
                    _const_lot = value;
                    NotifyPropertyChanged("ConstituantLot");
                }
            }
        }
        public decimal ResultantLot
        {
            get { return _result_lot; }
            set
            {
                if (_result_lot != value)
                {
                    _result_lot = value;
                    NotifyPropertyChanged("ResultantLot");
                }
            }
        }
        #endregion

        /// <summary>
        /// Only a new item without a positive key gets an ID. Saved items and items that already
        /// have a key keep theirs, so repeated calls fetch at most one ID.
        /// </summary>
        public void GetNewID()
        {
            if (!IsNew() || _eddliennum > 0)
                return;

            this._eddliennum = Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.EddLien);
        }
        /// <summary>
        /// The key is assigned before the base save, so a new row is written with its EDDLIENNUM
        /// already set.
        /// </summary>
        public override bool Save()
        {
            GetNewID();
            return base.Save();
        }
    }
}
