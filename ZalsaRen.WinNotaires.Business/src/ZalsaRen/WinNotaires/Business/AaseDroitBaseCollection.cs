/*
 * Loads sets of AASEDROIT rights in three ways: all rows through an UltraFastCursor criteria, the
 * rows sharing a DN, or the first row for given initials. Every path returns null when Open fails.
 */
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.Common;

namespace ZalsaRen.WinNotaires.Business
{
    public class AaseDroitBaseCollection : DatabaseCollection<AaseDroitBase>
    {
        public static AaseDroitBaseCollection GetDroits()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UltraFastCursor, CriteriaFetchOptions.Default);
            return GetDroits(criteria);
        }

        /// <summary>
        /// Null here means Open reported failure. FromInitiales passes that null on, and otherwise
        /// takes the first row or null.
        /// </summary>
        private static AaseDroitBaseCollection GetDroits(DatabaseCriteria criteria)
        {
            AaseDroitBaseCollection foCollection = new AaseDroitBaseCollection();
            if (!foCollection.Open(criteria))
                return null;

            return foCollection;
        }

        public static AaseDroitBaseCollection FromDn(string dn)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaFetchOptions.Default);
            criteria.AddFilter("ADR_DN", dn);
            return GetDroits(criteria);
        }


        public static AaseDroitBase FromInitiales(string initiales)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaFetchOptions.Default);
            criteria.AddFilter("UT_INIT", initiales);
            AaseDroitBaseCollection droits = GetDroits(criteria);
            return droits == null ? null : droits.FirstOrDefault();
        }
    }
}
