/*
 * Wraps a serializable collection of CarteOffice entries behind ICartesOffice; Liste is null until
 * a caller assigns one.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    public class CartesOffices : ICartesOffice
    {
        #region Proprietes

        [DataMember] public ObservableCollection<CarteOffice> Liste { get; set; }

        #endregion
    }
}
