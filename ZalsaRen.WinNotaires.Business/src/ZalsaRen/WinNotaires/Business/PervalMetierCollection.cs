/*
 * Loads every PER_METIER row whose LIBELLE contains the given text. The result is null when the
 * query fails.
 */
using System;
using System.Linq;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
	public class PervalMetierCollection : DatabaseCollection<PervalMetier>
	{
        public static PervalMetierCollection GetMetierFromLibelleContains(string libelle)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeQuery, CriteriaFetchOptions.DetailsLevel);
            criteria.AddFilter("LIBELLE", libelle, CompareMode.Contains);
            return Get(criteria);
        }

        /// <summary>
        /// Returns null, not an empty collection, when Open fails.
        /// </summary>
        private static PervalMetierCollection Get(DatabaseCriteria criteria)
		{
			PervalMetierCollection collection = new PervalMetierCollection();

			if (!collection.Open(criteria))
				return null;

			return collection;
		}
	}
}
