/*
 * Reads LOT_EFR rows directly as Lotefr items, either for every lot of a copropriété or for one
 * clause, and returns either the rows or the lot keys they hold.
 */
#region Usings
using System.Collections.Generic;
using Ralbenex.Common.Data;
#endregion

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// This collection is a native one i.e. not an EffetRelatifLinkedCollection ;
    /// therefore returned item are Lotefr instances, not EffetRelatif ones.
    /// </summary>
    class LotefrCollection : DatabaseCollection<Lotefr>
    {
        #region Factory Methods
        /// <summary>
        /// A new property gets an empty collection with no query. A copropriété filters on its own
        /// Id, and any other property filters on CoproprieteMereNum, so it gets the links of its
        /// parent copropriété's lots. Returns null when Open fails.
        /// </summary>
        internal static LotefrCollection FromBien(Bien bien)
        {
            LotefrCollection collection = new LotefrCollection();
            if (bien.IsNew())
                return collection;

            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaFetchOptions.LoadAllRelatedObjects);
            criteria.Distinct = true;
            criteria.AddFilter("LOTS.DA_NUM", (bien.IsCopropriete ? bien.Id : bien.CoproprieteMereNum), CompareMode.Equal);

            if (!collection.Open(criteria))
                return null;

            return collection;
        }
        /// <summary>
        /// Returns the key of each lot linked to the clause, with distinct rows requested, or null
        /// when Open fails.
        /// </summary>
        internal static IList<decimal> FromEfrNum(decimal efrNum)
        {
            LotefrCollection collection = new LotefrCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.Distinct = true;
            criteria.AddFilter("LOT_EFR.EFR_NUM", efrNum);

            if (!collection.Open(criteria))
                return null;

            IList<decimal> results = new List<decimal>();
            foreach (Lotefr link in collection)
                results.Add(link.LotPk);

            return results;
        }
        #endregion
    }
}
