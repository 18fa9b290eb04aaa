/*
 * Wraps a list of AnnexeDescription entries in one serializable container; Liste starts null until
 * a caller assigns a collection.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    public class AnnexesDescription : IAnnexesDescription
    {
        #region Proprietes

        [DataMember] public ObservableCollection<AnnexeDescription> Liste { get; set; }

        #endregion
    }
}
