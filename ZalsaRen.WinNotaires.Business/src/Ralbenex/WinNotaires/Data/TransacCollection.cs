/*
 * Loads sets of TRANSAC rows as Transac items. The parameterless GetTransac selects every row, and
 * FromPrimaryKeys filters on all five key columns, from table name through code. Both build a
 * DatabaseCriteria and hand it to the private GetTransac overload, which opens a new collection
 * with it.
 */
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business.DataAccess;

namespace Ralbenex.WinNotaires.Data
{
    public class TransacCollection : DatabaseCollection<Transac>
    {
        #region Static

        public static TransacCollection GetTransac()
        {
            DatabaseCriteria critere = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults, CriteriaFetchOptions.NoTimestamp);

            return GetTransac(critere);
        }

        /// <summary>
        /// /// Retourne la liste transac a partir des clés primaires
        /// </summary>
        /// <param name="table_name"></param>
        /// <param name="pk1"></param>
        /// <param name="pk2"></param>
        /// <param name="pk3"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static TransacCollection FromPrimaryKeys(string table_name, decimal pk1, decimal pk2, decimal pk3, string code)
        {
            DatabaseCriteria critere = new DatabaseCriteria(CriteriaOptimizeMode.NoResult);
            critere.AddFilter("TR_FICHIER", table_name);
            critere.AddFilter("TR_NUMERO", pk1);
            critere.AddFilter("TR_NUMERO2", pk2);
            critere.AddFilter("TR_NUMERO3", pk3);
            critere.AddFilter("TR_CODE", code);

            return GetTransac(critere);
        }

        private static TransacCollection GetTransac(DatabaseCriteria criteria)
        {
            TransacCollection t = new TransacCollection();
            // When Open returns false, the result is null rather than an empty collection. Callers
            // of both public methods must check for null before iterating.
            if (!t.Open(criteria)) return null;
            return t;
        }
        #endregion
    }
}
