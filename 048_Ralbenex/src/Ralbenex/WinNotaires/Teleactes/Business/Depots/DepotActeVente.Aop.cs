using System.Linq;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    public partial class DepotActeVente
    {
        /// <summary>
        /// With properties in several offices: this filing's office is competent for another published operation when the
        /// operation concerns one of this filing's properties (TeleactesBusiness counts its CSI here only then).
        /// </summary>
        public bool SPFisCompetent(AopAct aopAct)
        {
            if (aopAct == null) return false;
            var ids = aopAct.Immeubles.Select(b => b.Id.ToString()).ToList();
            return ImmeubleActeCollection.Any(i => i.Immeuble != null && ids.Contains(i.Immeuble.Identifiant));
        }
    }
}
