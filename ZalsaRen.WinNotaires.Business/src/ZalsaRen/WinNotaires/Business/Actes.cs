/*
 * Loads collections of Acte records under various filters and remembers the folder number each
 * query was made for. GetActes stores that number in _dosnum before opening. The overridden Add
 * then stamps it onto each item added, as long as the number is positive. Get performs the same
 * open-or-null step without a folder number.
 */
using System;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class Actes : DatabaseCollection<Acte>
    {
        /// <summary>
        /// -1 means no folder; any value of 0 or less leaves the Dosnum of added items untouched.
        /// </summary>
        private decimal _dosnum = -1;

        /// <summary>
        /// For example, a collection from FromDossier(42, ...) sets Dosnum to 42 on every item
        /// added to it, while ByTitle passes 0 and FromBible passes -1, so neither stamps.
        /// </summary>
        public override void Add(Acte item)
        {
            if (_dosnum > (decimal)0)
                item.Dosnum = _dosnum;
            base.Add(item);
        }

        public static Actes GetFromNumList(decimal[] numList)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized, CriteriaFetchOptions.NoFetch);
            // Adds one ACT_NUM filter per number; an empty array adds none and leaves the query
            // unfiltered.
            foreach (decimal num in numList)
                criteria.AddFilter("ACT_NUM", num);
            return Get(criteria);
        }

        internal static Actes FromDossier(Dossier dossier, bool optimizeForDisplay)
        {
            DatabaseCriteria criteria = DatabaseCriteria.CreateDefaultCriteria(optimizeForDisplay);
            criteria.AddFilter("DOS_NUM", dossier.Num);
            return GetActes(criteria, dossier.Num);
        }

        public static Actes FromDossier(decimal dosnum, bool optimizeForDisplay)
        {
            return FromDossier(dosnum, null, optimizeForDisplay);
        }

        public static Actes FromDossier(decimal dosnum, string nomActe, bool optimizeForDisplay)
        {
            DatabaseCriteria criteria = DatabaseCriteria.CreateDefaultCriteria(optimizeForDisplay);
            // A positive number selects that folder; 0 or less selects acts attached to any
            // folder, meaning DOS_NUM other than 0.
            if (dosnum > (decimal)0)
                criteria.AddFilter("DOS_NUM", dosnum);
            else
                criteria.AddFilter("DOS_NUM", 0, CompareMode.Different);
            // Matches acts whose ACT_NOM1 starts with the given text; a null or empty name skips
            // this filter.
            if (!string.IsNullOrEmpty(nomActe))
                criteria.AddFilter("ACT_NOM1", nomActe, CompareMode.StartsWith);
            return GetActes(criteria, dosnum);
        }
        public static Actes FromBible(string bible, bool optimizeForDisplay)
        {
            DatabaseCriteria criteria = DatabaseCriteria.CreateDefaultCriteria(optimizeForDisplay);
            criteria.AddFilter("ACT_SUFB", bible);
            return GetActes(criteria, -1);
        }
        public static Actes FromNumeroDossierAndFromBible(decimal dosnum, string bible, bool optimizeForDisplay)
        {
            DatabaseCriteria criteria = DatabaseCriteria.CreateDefaultCriteria(optimizeForDisplay);
            criteria.AddFilter("DOS_NUM", dosnum);
            criteria.AddFilter("ACT_SUFB", bible);
            return GetActes(criteria, -1);
        }

        public static Actes ByTitle(string nomActe)
        {
            DatabaseCriteria criteria = DatabaseCriteria.CreateDefaultCriteria(true);
            criteria.AddFilter("DOS_NUM", 0, CompareMode.Different);
            if (!string.IsNullOrEmpty(nomActe))
                criteria.AddFilter("ACT_NOM1", nomActe, CompareMode.StartsWith);
            return GetActes(criteria, 0);
        }
        private static Actes GetActes(DatabaseCriteria criteria, decimal dosnum)
        {
            Actes collec = new Actes();
            collec._dosnum = dosnum;
            bool bOpened = collec.Open(criteria);
            if (!bOpened)
                return null;
            return collec;
        }

        private static Actes Get(DatabaseCriteria criteria)
        {
            Actes collec = new Actes();
            bool bOpened = collec.Open(criteria);
            if (!bOpened)
                return null;
            return collec;
        }
    }
}
