/*
 * Wraps a serializable collection of OfficeNotariale entries; Liste has no initializer, so it is
 * null until assigned.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    public class Annuaire : IAnnuaire
    {
        #region Proprietes

        [DataMember] public ObservableCollection<OfficeNotariale> Liste { get; set; }

        #endregion
    }
}
