using System;
using System.Diagnostics;
using System.Linq;
using Ralbenex.Common.Data;

using ZalsaRen.WinNotaires.Common.Business.Bien;

using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Common;


namespace ZalsaRen.WinNotaires.Business
{
    // Légende : Ici les lots d'origine concernent une seule fille de copropriété

    public class LotsOrigineCollection : LinkedDatabaseCollection<Lot, LotsOrigLien>
    {
        private Bien _bien;
        #region constructeur privé pour forcer l'utilisation de la méthode FromBien

        /// <summary>
        /// Private so that instances are built through FromBien, which asserts the property is a
        /// co-ownership daughter and loads its lots.
        /// </summary>
        private LotsOrigineCollection(Bien bien)
        {
            Debug.Assert(bien.IsFilleCopropriete, "Impossible sur un autre type que fille de copro");
            _bien = bien;
        }
        #endregion
        #region event overrides

        /// <summary>
        /// A lot read from the join is pointed at the mother co-ownership when its BienId is the
        /// mother's number, otherwise at this property when the ids match; a lot matching neither
        /// keeps whatever Bien it had.
        /// </summary>
        protected override void OnObjectCreated(ref Lot source)
        {
            base.OnObjectCreated(ref source);
           
            //Si le lot appartient à la copro, sa référence Bien pointe sur la copro, sinon sur la fille
            
            if (source != null && _bien != null && source.BienId == _bien.CoproprieteMereNum && _bien.Copropriete != null)
                source.Bien = _bien.Copropriete.CoproprieteMere;
            else if (source != null && _bien != null && source.BienId == _bien.Id)
                source.Bien = _bien;
        }
        #endregion

        #region overrides

        /// <summary>
        /// Lots are stored against the mother co-ownership, so an added lot is rewritten to carry
        /// the mother's number before the link is made, and is also added to the mother's own lot
        /// list once, then the list is re-sorted by lot number.
        /// </summary>
        public override void Add(Lot item)
        {
            item.CheckValidPK();

            //La création à partir de l'objet collscopro renvoi normalement une collection 
            //de lots sur copro (donc bienid/bien = copro sur les lots concernés)
            if (_bien != null && _bien.Copropriete != null && item.BienId != _bien.CoproprieteMereNum)
            {
                item.BienId = _bien.CoproprieteMereNum;
                item.Bien = _bien.Copropriete.CoproprieteMere;
            }
            base.Add(item);
            if (_bien != null && _bien.Copropriete != null)
            {
                //On ajoute aussi le lot dans la collection des lots de la copropriété
                if (!_bien.Copropriete.CoproprieteMere.Lots.Contains(item))
                    _bien.Copropriete.CoproprieteMere.Lots.Add(item);
            }
            SortByLotNum();
        }

        // Assigne le numéro de la fille de copro à tous les liens de lot.
        public void Reassign()
        {
            // Each link is moved to this property's id, so links made before the property had an
            // id, or copied from another one, point to the right property before saving.
            if (_bien != null)
            {
                foreach (Lot lot in this)
                {
                    LotsOrigLien origLien = GetLink(lot);
                    if (origLien != null)
                        origLien.BienID = _bien.Id;
                }
            }
        }

        /// <summary>
        /// Order matters: links are reassigned before the base save, then the mother's lot list is
        /// saved only if dirty, then each lot is saved so its new flag is cleared. If the base save
        /// fails, false is returned at once; otherwise true is returned.
        /// </summary>
        public override bool Save()
        {
            Reassign();
            if (!base.Save())
                return false;

            //Sauvegarde de la des lots de la copro mère
            if (_bien != null && _bien.Copropriete != null)
            {
                LotsCollection lcol = _bien.Copropriete.CoproprieteMere.Lots as LotsCollection;
                if (lcol != null && lcol.IsDirty())
                    lcol.Save();
            }

            //On effectue la sauvegarde pour remettre les IsNew à false
            foreach (Lot lot in this)
                lot.Save();
            return true;
        }

        /// <summary>
        /// A new link takes this property as owner and the lot's primary key, so the lot must
        /// already hold its key.
        /// </summary>
        protected override void PrepareJoinedItem(Lot item, LotsOrigLien link)
        {
            if (_bien != null)
                link.BienID = _bien.Id;
            link.LotID = item.Id;
        }

        #endregion

        #region from

        /// <summary>
        /// A new property gets an empty collection without a query; a failed open returns null, so
        /// callers must handle both cases.
        /// </summary>
        internal static LotsOrigineCollection FromBien(Bien bien)
        {
            LotsOrigineCollection col = new LotsOrigineCollection(bien); 
            if (bien.IsNew())
                return col;

            DatabaseCriteria crit = new DatabaseCriteria();
            // Both filters are needed: the link must belong to this property and the lot to its
            // mother co-ownership.
            crit.AddFilter("LOTSORIG.DA_NUM", bien.Id);
            crit.AddFilter("LOTS.DA_NUM", bien.CoproprieteMereNum);
          
            if (!col.Open(crit))
                return null;
            
            col.SortByLotNum();
            return col;
        }

        #endregion
        #region divers
        public void SortByLotNum()
        {
            // Sorting by the decimal value of the lot number keeps numeric order, so lot 2 comes
            // before lot 10.
            Sort(delegate(Lot a) { return a.NumDecimal; }, ListSortDirection.Ascending);
        }

        public LotsOrigLien GetLotsOrigLien(Lot item)
        {
            return GetLink(item);
        }
        protected override string DBJoin()
        {
            // The join on LOT_PK ties each lot row to its link row, which the link filter in
            // FromBien relies on.
            return "LOTS JOIN LOTSORIG ON LOTS.LOT_PK = LOTSORIG.LOT_PK";
        }


        #endregion
    }


}
