/*
 * Keeps, for one EDD, the lots linked to it through EDD_LIEN rows, either as resultant lots or as
 * constituent lots depending on a flag fixed at construction. FromEdd builds the collection and
 * loads it from the database, filtered on the EDD's bien and Id; OnObjectCreated then swaps each
 * loaded lot for the matching instance already held in the bien's lot list. Add and Remove keep
 * this collection, the bien's lot list and the matching lists on the EDD's modificatifs in step.
 * Save rewrites every link's keys from the EDD before the base save. Defining DEBUG here keeps the
 * Debug.Assert checks compiled in every build.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Diagnostics;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.DataAccess;
using System.Windows.Forms;
using ZalsaRen.Common;
using ZalsaRen.Common.StringTools;
using Ralbenex.Common.Data;
using Ralbenex.Common.Enumerations;
using Ralbenex.Common.DataAccess;
using System.Timers;
using Wnc = ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.AAE.Enumerations;
using System.Linq;
using System.ComponentModel;
using static Ralbenex.Common.Log;
using Ralbenex.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Adresse;
using Ralbenex.Common.Tools;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Collection de <see cref="Lot">Lot</see> liés à un bien.<br />
    /// Permet de récupérer les lots initiaux ou résultants d'un <see cref="Edd">EDD</see>
    /// </summary>
    public class LotsEddCollection : LinkedDatabaseCollection<Lot, EddLien>
    {
        /// <summary>
        /// True selects the resultant side (RESULT_LOT column, LotsResultants lists); false selects
        /// the constituent side (CONST_LOT, LotsConstituants).
        /// </summary>
        private bool _lotsResultants = false;
        private Edd _edd = null;
        /// <summary>
        /// Taken from edd.Bien at construction and may be null, so each use checks it first.
        /// </summary>
        private Bien _bien = null;

        private LotsEddCollection(Edd edd, bool lotResultants)
        {
            _lotsResultants = lotResultants;
            _edd = edd;
            _bien = edd.Bien;
        }

        /// <summary>
        /// Recherche le lot correspondant au lot passé en paramètre, dans les lots du bien
        /// </summary>
        private Lot LookupOriginal(Lot source)
        {
            // Only saved lots of this same bien are looked up, and the match relies on Lot.Equals.
            if (source != null && !source.IsNew() && _bien != null && source.BienId == _bien.Id && _bien.Lots != null)
            {
                Lot original = _bien.Lots.Find(l => l.Equals(source));
                if (original != null)
                    return original;
            }
            // New lots, lots of another bien or lots with no match come back unchanged.
            return source;
        }

        /// <summary>
        /// Réaffecte les managers/lots à l'edd fourni en paramètre.
        /// </summary>
        /// <param name="edd">Edd</param>
        public void Reassign(Edd edd)
        {
            // Lots without a link are skipped; for the others the link gets this EDD's numbers and
            // the lot Id in the column chosen by _lotsResultants.
            foreach (Lot item in this)
            {
                EddLien link = GetLink(item);
                if (link != null)
                {
                    link.EDDNum = edd.Id;
                    link.BienNum = edd.BienId;
                    if (_lotsResultants)
                        link.ResultantLot = item.Id;
                    else
                        link.ConstituantLot = item.Id;
                }
            }
        }

        private void AddToEddCollection(Lot item, Edd edd_constitutif)
        {
            // Starts at 0 so that when edd_constitutif is this EDD itself, the lot is propagated
            // to all of its modificatifs.
            int index = 0;
            if (edd_constitutif != null)
            {
                // Otherwise the modificatifs are sorted by signature date, publication date and
                // number, and propagation starts at this EDD's position: if it is third of five,
                // index is 2 and modificatifs 2, 3 and 4 receive the lot.
                if (!_edd.Equals(edd_constitutif))
                {
                    if (edd_constitutif.EddModificatifs != null)
                        edd_constitutif.EddModificatifs.SortByDateSignatureDatePublicationNum();
                    index = edd_constitutif.EddModificatifs != null ? edd_constitutif.EddModificatifs.IndexOf(_edd) : -1;
                }

                // An index of -1, from a missing list or an EDD not found in it, adds nothing.
                if (index != -1 && edd_constitutif.EddModificatifs != null)
                {
                    for (int i = index; i < edd_constitutif.EddModificatifs.Count; i++)
                    {
                        if (_lotsResultants)
                            edd_constitutif.EddModificatifs[i].LotsResultants.Add(item);
                        else
                            edd_constitutif.EddModificatifs[i].LotsConstituants.Add(item);
                    }
                }
            }
        }

        private void RemoveFromEddCollection(Lot item, Edd edd_constitutif)
        {
            // Mirrors AddToEddCollection for removal, with the same starting index rule.
            int index = 0;
            if (edd_constitutif != null)
            {
                if (!_edd.Equals(edd_constitutif))
                {
                    if (edd_constitutif.EddModificatifs != null)
                        edd_constitutif.EddModificatifs.SortByDateSignatureDatePublicationNum();
                    index = edd_constitutif.EddModificatifs != null ? edd_constitutif.EddModificatifs.IndexOf(_edd) : -1;
                }

                if (index != -1 && edd_constitutif.EddModificatifs != null)
                {
                    for (int i = index; i < edd_constitutif.EddModificatifs.Count; i++)
                    {
                        // Only the constituent lists are null-checked before removal.
                        if (_lotsResultants)
                            edd_constitutif.EddModificatifs[i].LotsResultants.Remove(item);
                        else if (edd_constitutif.EddModificatifs[i].LotsConstituants != null)
                            edd_constitutif.EddModificatifs[i].LotsConstituants.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Retourne vrai si tous les lots constitutifs des modicatifs sont destinés à des résultants dans le 
        /// dernier modificatif existant pour la période comprise entre DateDebutRCP et DateFinRCP de ce bien.
        /// </summary>
        /// <param name="bien">Bien à tester</param>
        /// <returns>Vrai si tous les lots constitutifs des modicatifs
        /// sont destinés à des résultants dans le 
        /// dernier modificatif existant pour la période comprise entre DateDebutRCP et DateFinRCP de ce bien.</returns>
        public bool AreAllConstituantsOfEddRcp(Bien bien)
        {
            // Stops at the first lot still free as a constituent; an empty collection returns
            // true.
            foreach (Lot lot in this)
            {
                if (lot.IsFreeFromLastEddModificatifAsConstituant(bien))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Retourne vrai si tous les lots de la collection ne sont pas des constitutifs dans les modificatifs de l'edd
        /// pour la période comprise entre DateDebutRCP et DateFinRCP de ce bien
        /// </summary>
        /// <param name="bien">Bien à tester</param>
        public bool AreAllFreeFromEddRcp(Bien bien)
        {
            // Same test with the opposite sense, so an empty collection also returns true.
            foreach (Lot lot in this)
            {
                if (!lot.IsFreeFromLastEddModificatifAsConstituant(bien))
                    return false;
            }

            return true;
        }

        public Wnc.TypeLot GetTypeResultants()
        {
            // The first lot's type is returned; the loop only asserts the others match and does
            // not change the result.
            Wnc.TypeLot typ = this[0].TypeLot;

            foreach (Lot lt in this)
            {
                Debug.Assert(lt.TypeLot == typ, "Inconsistance dans le type de lots résultants");
            }

            return typ;
        }

        /// <summary>
        /// Tri la collection par numéro de lot
        /// </summary>
        public void SortByLotNum()
        {
            // Orders by NumDecimal.
            Sort(l => l.NumDecimal, ListSortDirection.Ascending);
        }

        public void SortByBatimentNumeroDeLot()
        {
            // Orders by building name, then by number within a building.
            Sort(
                new FuncComparer<Lot>(l => l.NomBatiment, ListSortDirection.Ascending),
                new FuncComparer<Lot>(l => l.NumDecimal, ListSortDirection.Ascending)
                );
        }

        public void SortByActiveNumeroDeLot()
        {
            // Orders by IsActif, then by number.
            Sort(
                new FuncComparer<Lot>(l => l.IsActif, System.ComponentModel.ListSortDirection.Ascending) ,
                new FuncComparer<Lot>(l => l.NumDecimal, ListSortDirection.Ascending)
                );
        }

        public bool HasBeenDividedOrMerged()
        {
            // Any inactive lot counts as the collection having been divided or merged.
            return this.Where(lot => !lot.IsActif).Any();
        }

        public bool CanAddLot(Lot lotCompare)
        {
            foreach (var lot in this)
            {
                // Rejects a number held by another lot; the lot itself, by Equals, is ignored so
                // it can be re-checked against its own number.
                if (!lot.Equals(lotCompare) && lot.Numero == lotCompare.Numero)
                {
                    return false;
                }
            }

            return true;
        }

        protected override void OnObjectCreated(ref Lot source)
        {
            base.OnObjectCreated(ref source);
            // Replaces the freshly loaded instance with the bien's own, so both lists share one
            // object.
            source = LookupOriginal(source);
            // Attaches the bien only when the lot belongs to it.
            if (source != null && _bien != null && source.BienId == _bien.Id)
                source.Bien = _bien;
        }

        /// <summary>
        /// Sauvegarde la collection liée
        /// </summary>
        /// <returns>Vrai si OK, Faux</returns>
        public override bool Save()
        {
            // Link keys are refreshed first so the rows are written with this EDD's current Id and
            // BienId.
            if (_edd != null)
                Reassign(_edd);
            return base.Save();
        }

        /// <see cref="Collection&lt;T>.Add"/>
        public override void Add(Lot lot)
        {
            // The default also propagates the lot to the modificatifs.
            Add(lot, true);
        }

        /// <see cref="Collection&lt;T>.Add"/>
        public void Add(Lot lot, bool addToEddCollection)
        {
            // A lot already present is ignored with no other effect.
            if (!this.Contains(lot))
            {
                // The primary key is checked before the lot enters any list.
                lot.CheckValidPK();
                base.Add(lot);
                // The bien's lot list is kept as a superset of this collection.
                if (_bien != null && _bien.Lots != null && !_bien.Lots.Contains(lot))
                    _bien.Lots.Add(lot);
                if (_edd != null && addToEddCollection)
                    AddToEddCollection(lot, _edd.IsConstitutif() ? _edd : _edd.EddInitial);

                // The collection is re-sorted after each addition.
                SortByLotNum();
            }
        }

        /// <see cref="Collection&lt;T>.Remove"/>
        public override bool Remove(Lot item)
        {
            // Cleanup runs only when the base removal succeeded; the lot stays in the bien's lot
            // list.
            if (base.Remove(item))
            {
                // The lot's building is cleared on removal.
                item.Batiment = null;
                if (_edd != null)
                    RemoveFromEddCollection(item, _edd.IsConstitutif() ? _edd : _edd.EddInitial);

                SortByLotNum();
                return true;
            }
            else
            {
                return false;
            }
        }

        internal static LotsEddCollection FromEdd(Edd edd, bool lotsResultants)
        {
            LotsEddCollection collection = new LotsEddCollection(edd, lotsResultants);
            // A new EDD has no stored links, so the empty collection is returned without a query.
            if (edd.IsNew())
                return collection;
            DatabaseCriteria crits = new DatabaseCriteria();

            crits.AddFilter("LOTS.DA_NUM", edd.BienId);
            crits.AddFilter("EDD_LIEN.DA_NUM", edd.BienId);
            crits.AddFilter("EDD_LIEN.EDD_NUM", edd.Id);
            if (lotsResultants)
            {
                // Resultant links need a nonzero RESULT_LOT, and ISVOLUME must match whether the
                // EDD is of type EddVol.
                crits.AddFilter("EDD_LIEN.RESULT_LOT", 0, CompareMode.Unequal);
                crits.AddFilter("LOTS.ISVOLUME", edd.TypeEDD == Wnc.TypeEdd.EddVol);
            }
            else
            {
                // Constituent links need a nonzero CONST_LOT.
                crits.AddFilter("EDD_LIEN.CONST_LOT", 0, CompareMode.Unequal);
            }

            crits.Sort = "LOT_NUM";
            // A failed load returns null rather than a partial collection.
            if (!collection.Open(crits))
                return null;
            return collection;
        }

        public EddLien GetEddLien(Lot item)
        {
            return GetLink(item);
        }

        /// <summary>
        /// Fills the link for a lot being joined; a lot with no bien adopts the EDD's BienId first.
        /// </summary>
        protected override void PrepareJoinedItem(Lot item, EddLien link)
        {
            Debug.Assert(_edd != null, "Edd null");

            if (_edd != null)
            {
                if (_edd.BienId > 0 && item.BienId == 0)
                    item.BienId = _edd.BienId;

                link.EDDNum = _edd.Id;
                link.BienNum = item.BienId;
            }

            // The lot Id goes into the column for this collection's side.
            if (_lotsResultants)
                link.ResultantLot = item.Id;
            else
                link.ConstituantLot = item.Id;

            // These checks report a lot whose bien differs from the link's or the EDD's.
            Debug.Assert(item.BienId == link.BienNum, "EddLien.BienNum et Cadastre.BienNum differents");
            Debug.Assert(item.BienId == _edd.BienId, "Le lot ajouté n'appartient pas au bon bien");

        }

        /// <summary>
        /// The join column follows _lotsResultants; both forms also require the link and the lot to
        /// share DA_NUM.
        /// </summary>
        protected override string DBJoin()
        {
            if (_lotsResultants)
                return "LOTS JOIN EDD_LIEN ON LOTS.LOT_PK = EDD_LIEN.RESULT_LOT AND EDD_LIEN.DA_NUM = LOTS.DA_NUM";
            else
                return "LOTS JOIN EDD_LIEN ON LOTS.DA_NUM = EDD_LIEN.DA_NUM AND EDD_LIEN.CONST_LOT = LOTS.LOT_PK";
        }
    }
}
