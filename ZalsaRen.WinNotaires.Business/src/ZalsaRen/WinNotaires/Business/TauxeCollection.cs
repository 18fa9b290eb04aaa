/*
 * Loads TAUXE rows into a collection of Tauxe objects: GetTauxe reads them with no sort set,
 * GetDepartements sorted by TX_NDEP, and both hand their criteria to the private GetTauxe, which
 * returns null rather than an empty collection when Open fails.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ralbenex.Common.Data;
/// <summary>
/// Permet la gestion des taux d'état civil.
/// Table concernée :
///     TAUXE
/// </summary>

namespace ZalsaRen.WinNotaires.Business
{
	public class TauxeCollection : DatabaseCollection<Tauxe>
	{
        public static TauxeCollection GetTauxe()
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.NoCount, CriteriaFetchOptions.NoDistinctOneLevelLifeTime);
            return GetTauxe(crit);
        }

        public static TauxeCollection GetDepartements()
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.NoCount, CriteriaFetchOptions.NoDistinctOneLevelLifeTime);
            // This sort by code is what sets the order of Tauxe.ListeDepartements.
            crit.Sort = "TX_NDEP";
            return GetTauxe(crit);
        }

        #region Méthodes privées
        private static TauxeCollection GetTauxe(DatabaseCriteria criteria)
        {
            TauxeCollection col = new TauxeCollection();
            if (!col.Open(criteria))
                return null;
            else
                return col;
        }        
        #endregion
    }
}
