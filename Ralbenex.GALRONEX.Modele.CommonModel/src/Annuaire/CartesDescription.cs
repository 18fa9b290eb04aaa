/*
 * Wraps a collection of CarteDescription entries; unlike sibling containers, Liste carries no
 * DataMember attribute and starts null.
 */
using System.Collections.ObjectModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    public class CartesDescription : ICartesDescription
    {
        #region Proprietes

        public ObservableCollection<CarteDescription> Liste { get; set; }

        #endregion
    }
}
