/*
 * LotFilsCollection lists child lots, each joined to its LOTFILIA row, for one parent lot or one
 * EDD. LotFiliationCollection reads raw LOTFILIA rows for a property or a lot. Add(lot, edd)
 * stores the child and EDD keys on the collection before adding the lot. PrepareJoinedItem then
 * copies those keys, and the parent key, onto the new link.
 */
using System;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Collection de lot-enfant pour un lot -parent)
    /// N'est instanciable que par le factory method.
    /// </summary>
    public class LotFilsCollection : LinkedDatabaseCollection<Lot, LotFiliation>
    {
        #region Fields
        /// <summary>
        /// -1 marks each key as unset. PrepareJoinedItem tests &gt; 0, so a key of 0 is treated as
        /// unset too.
        /// </summary>
        decimal _lot_pk_parent = -1;
        decimal _lot_pk_enfant = -1;
        decimal _bien_num = -1;
        decimal _edd_num = -1;
        #endregion

        #region Constructeurs
        internal LotFilsCollection(decimal bien_num, decimal lot_pk_parent)
        {
            _lot_pk_parent = lot_pk_parent;
            _bien_num = bien_num;
        }
		public LotFilsCollection() {}
        #endregion

        #region Methodes
        public LotFiliation GetLotFils(Lot item)
        {
            return GetLink(item);
        }

        /// <summary>
        /// Le(s) lot(s)-enfant(s) du lot-parent
        /// </summary>
        /// <param name="lot"></param>
        /// <returns></returns>
        internal static LotFilsCollection FromLotParent(Lot lot)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("LOTFILIA.DA_NUM", lot.BienId);
            criteria.AddFilter("LOTFILIA.LOT_PARENT", lot.Id);
            LotFilsCollection collection = new LotFilsCollection(lot.BienId, lot.Id);
            if (!collection.Open(criteria))
                return null;

            return collection;
        }
        /// <summary>
        /// Built with the parameterless constructor, so no parent or property key is stored;
        /// prepared links get only the keys that Add(lot, edd) stores.
        /// </summary>
        public static LotFilsCollection FromEdd(Edd edd)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("LOTFILIA.EDD_NUM", edd.Id);
            LotFilsCollection collection = new LotFilsCollection();
            if (!collection.Open(criteria))
                return null;

            return collection;
        }
        #endregion

        #region protected
        /// <summary>
        /// Each stored key fills its link field only while that field is still 0, so links loaded
        /// from the database keep their values. BienNum is always overwritten from the item.
        /// </summary>
        protected override void PrepareJoinedItem(Lot item, LotFiliation link)
        {

            if (_bien_num > 0 && item.BienId == 0)
                item.BienId = _bien_num;


            if (_edd_num > 0 && link.EddNum == 0)
                link.EddNum = _edd_num;

            if (_lot_pk_enfant > 0 && link.Lotenfant == 0)
                link.Lotenfant = _lot_pk_enfant;

            if (_lot_pk_parent > 0 && link.Lotparent == 0)
                link.Lotparent = _lot_pk_parent;

            link.BienNum = item.BienId;


        }
        #endregion

        #region Overrides LinkedDatabaseCollection<Lot,LotFiliation>

        /// <summary>
        /// CheckValidPK runs before the child's Id is read, so the link gets a real child key. Both
        /// keys stay on the collection afterwards and are reused by later adds whose links still
        /// hold 0.
        /// </summary>
        public void Add(Lot lot_enfant, Edd edd)
        {
            lot_enfant.CheckValidPK();
            _edd_num = edd.Id;
            _lot_pk_enfant = lot_enfant.Id;
            this.Add(lot_enfant);
        }

        /// <summary>
        /// Adds the lot and its existing link with notifications off, and MarkClean keeps preloaded
        /// rows from counting as pending changes. Lots already present are ignored.
        /// </summary>
        internal void PreloadItem(Lot lot, LotFiliation lien)
        {
            if (!this.Contains(lot))
            {
                this.RaiseListChangedEvents = false;
                lot.RaisePropertyChangedEvents = false;

                this.Add(lot);
                this.SetLinkedItem(lot, lien);
                this.MarkClean();

                lot.RaisePropertyChangedEvents = true;
                this.RaiseListChangedEvents = true;
            }
        }

        /// <summary>
        /// The join is on LOT_ENFANT, so the items are the child lots.
        /// </summary>
        protected override string DBJoin()
        {
            return "LOTS JOIN LOTFILIA ON LOTS.LOT_PK = LOTFILIA.LOT_ENFANT";
        }
        #endregion
    }

    /// <summary>
    /// Native LOTFILIA collection whose items are LotFiliation rows, not lots.
    /// </summary>
    internal class LotFiliationCollection : DatabaseCollection<LotFiliation>
    {
        /// <summary>
        /// Use this factory method to pre-load lot filiation from DB
        /// </summary>
        internal static LotFiliationCollection FromBien(Bien bien)
        {
            LotFiliationCollection collection = new LotFiliationCollection();
            if (bien.IsNew())
                return collection;

            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("LOTFILIA.DA_NUM", bien.Id);

            if (!collection.Open(criteria))
                return null;

            return collection;
        }
        /// <summary>
        /// Matches rows in which the lot is either the parent or the child. Unlike FromBien, it
        /// queries even for a new lot.
        /// </summary>
        public static LotFiliationCollection FromLot(Lot lot)
        {
            LotFiliationCollection collection = new LotFiliationCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("LOTFILIA.LOT_PARENT", lot.Id);
            criteria.AddOrFilter("LOTFILIA.LOT_ENFANT", lot.Id);

            if (!collection.Open(criteria))
                return null;

            return collection;
        }
    }
}
