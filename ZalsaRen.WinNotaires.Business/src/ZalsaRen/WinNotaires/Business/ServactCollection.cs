/*
 * Loads the Servact records of one act by filtering on ACT_NUM. One overload also leaves out the
 * listed SRA_NUM values. Both pass their criteria to a helper that returns null when opening
 * fails.
 */
using System.Collections;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class ServactCollection : DatabaseCollection<Servact>
    {
        #region STATIC PUBLIC METHODS
        public static ServactCollection FromActNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", id);
            return GetServacts(criteria);
        }

        public static ServactCollection FromActNum(decimal id, ArrayList exclusionList)
        {
            

            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", id);
            // A null or empty list adds no NOT IN clause, so every servact of the act is returned.
            if (exclusionList != null && exclusionList.Count > 0)
                criteria.AddFilter("SERVACT.SRA_NUM", exclusionList, Ralbenex.Common.Data.CompareMode.NotIn);

            return GetServacts(criteria);
              
        }

        #endregion

        private static ServactCollection GetServacts(DatabaseCriteria criteria)
        {
            ServactCollection servactCollection = new ServactCollection();
            // Callers get null, not an empty collection, when Open reports failure.
            if (!servactCollection.Open(criteria))
                return null;
            return servactCollection;
        }
    }
}
