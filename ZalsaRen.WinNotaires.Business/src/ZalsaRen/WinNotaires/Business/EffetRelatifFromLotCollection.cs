/*
 * Holds the relative-effect clauses attached to one lot, read through LOT_EFR joined to DESEFR.
 * Items are reconciled with the owning property's own clause list: an object built from a row is
 * replaced by the property's matching instance, and clauses added here are also appended to that
 * list, so both views share instances. Before saving, every link is pointed at the current lot.
 * FromLot is the entry point, and PreloadItem fills the collection without raising events or
 * leaving it dirty.
 */
#region Usings
using System;
using System.Linq;

using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common;

using System.ComponentModel;
using ZalsaRen.Common;
#endregion

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// The clauses saved for a specific lot
    /// </summary>
    public class EffetRelatifFromLotCollection : LinkedDatabaseCollection<EffetRelatif, Lotefr>
    {
        Lot _lot = null;
        /// <summary>
        /// Captured once from lot.Bien in the constructor; a later change to the lot's property is
        /// not seen here.
        /// </summary>
        Bien _bien = null;

        #region Constructors
        internal EffetRelatifFromLotCollection(Lot lot)
        {
            _lot = lot;
            _bien = _lot.Bien;
        }
        #endregion

        /// <summary>
        /// Returns the property's own instance equal to source, but only when source is saved,
        /// belongs to _bien and a match exists in the property's list. Otherwise it returns source
        /// unchanged, including null.
        /// </summary>
        private EffetRelatif LookupOriginal(EffetRelatif source)
        {
            if (source != null && !source.IsNew())
            {
                if (_bien != null)
                {
                    if (source.BienId == _bien.Id)
                    {
                        if (_bien.EffetsRelatifs != null)
                        {
                            EffetRelatif original = _bien.EffetsRelatifs.Find(e => e.Equals(source));

                            if (original != null)
                                return original;
                        }
                    }
                }
            }
            return source;
        }

        /// <summary>
        /// Rewrites every link's lot key to lot.Id and its clause key to the clause's current Id.
        /// Items without a link are skipped, and a null lot changes nothing.
        /// </summary>
        public void Reassign(Lot lot)
        {
            if (lot != null)
            {
                foreach (EffetRelatif item in this)
                {
                    Lotefr linked = GetLink(item);
                    if (linked != null)
                    {
                        linked.LotPk = lot.Id;
                        linked.EfrNum = item.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Sorts results by date publication (ascending)
        /// </summary>
        public void SortByDatePublication()
        {
            this.Sort(e => e.DatePublication, ListSortDirection.Ascending);
        }
        /// <summary>
        /// Swaps the freshly created object for the property's matching instance through the ref
        /// parameter, then gives it the property reference when the BienIds match.
        /// </summary>
        protected override void OnObjectCreated(ref EffetRelatif source)
        {
            base.OnObjectCreated(ref source);

            source = LookupOriginal(source);

            if (source != null)
                if (_bien != null)
                {
                    if (source.BienId == _bien.Id)
                    {
                        source.Bien = _bien;
                    }
                }
        }
        /// <summary>
        /// Reassign runs first so links carry the lot's current Id, for instance after a new lot
        /// has received its key.
        /// </summary>
        public override bool Save()
        {
            if (_lot != null)
                Reassign(_lot);
            return base.Save();
        }
        /// <summary>
        /// Adds the item and its existing link with notifications off, and MarkClean keeps
        /// preloaded rows from counting as pending changes. Items already present are ignored.
        /// </summary>
        internal void PreloadItem(EffetRelatif efr, Lotefr link)
        {
            if (!this.Contains(efr))
            {
                this.RaiseListChangedEvents = false;
                efr.RaisePropertyChangedEvents = false;

                base.Add(efr);
                this.SetLinkedItem(efr, link);
                this.MarkClean();

                efr.RaisePropertyChangedEvents = true;
                this.RaiseListChangedEvents = true;
            }
        }
        /// <summary>
        /// An item already present, as judged by Contains, is ignored. A new one is also appended
        /// to the property's clause list when that list lacks it.
        /// </summary>
        public override void Add(EffetRelatif efr)
        {
            //bug 8661 préservation des clauses déjà identique aux clauses du bien
            //on garde l'instance actuelle de la clause, pour ne pas lui écraser sa affectation à un lot.
            if (!this.Contains(efr))
            {
                base.Add(efr);// we add this instance instead of the one from the query

                if ((_bien != null) && (_bien.EffetsRelatifs != null) && !_bien.EffetsRelatifs.Contains(efr))
                {
                    _bien.EffetsRelatifs.Add(efr);
                }
            }
            
        }
        /// <summary>
        /// The property is filled in only when the lot has a positive property id and the item has
        /// none. The lot key is set only when both _lot and _bien exist, and EfrNum is always set.
        /// </summary>
        protected override void PrepareJoinedItem(EffetRelatif item, Lotefr link)
        {
            if (_lot != null)
            {
                if (_bien != null)
                {
                    if (_lot.BienId > 0)
                    {
                        if (item.BienId == 0)
                        {
                            item.BienId = _lot.BienId;
                            item.Bien = _lot.Bien;
                        }
                    }
                    link.LotPk = _lot.Id;
                }
            }

            link.EfrNum = item.Id;
        }

        protected override string DBJoin()
        {
            return "DESEFR JOIN LOT_EFR ON DESEFR.EFR_NUM = LOT_EFR.EFR_NUM";
        }

        /// <summary>
        /// A new lot gets an empty collection without a query, since no saved LOT_EFR row can name
        /// it yet. Returns null when Open fails.
        /// </summary>
        internal static EffetRelatifFromLotCollection FromLot(Lot lot)
        {
            EffetRelatifFromLotCollection collection = new EffetRelatifFromLotCollection(lot);
            if(lot.IsNew())
                return collection;

            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("LOT_EFR.LOT_PK", lot.Id);

            if (!collection.Open(criteria))
                return null;

            return collection;
        }
    }
}
