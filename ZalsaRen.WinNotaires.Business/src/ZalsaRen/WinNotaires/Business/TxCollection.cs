/*
 * Loads Tx rows into a TxCollection with fields-only cursor-adapter criteria; GetTx leaves them
 * unsorted and GetDepartements orders them by TX_NDEP.
 */
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class TxCollection : DatabaseCollection<Tx> {
        public static TxCollection GetTx() {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);

            return GetTx(criteria);
        }

        public static TxCollection GetDepartements() {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            criteria.Sort = "TX_NDEP";

            return GetTx(criteria);
        }


        /// <summary>
        /// Returns null when Open fails, so callers must tell failure from an empty result.
        /// </summary>
        private static TxCollection GetTx(DatabaseCriteria criteria) {
            TxCollection taCollection = new TxCollection();

            if (!taCollection.Open(criteria))
                return null;
            return taCollection;
        }
    }
}
