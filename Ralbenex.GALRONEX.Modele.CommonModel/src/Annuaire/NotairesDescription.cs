/*
 * Wraps a serializable collection of NotaireDescription entries; Liste has no initializer, so
 * callers must assign it before adding items.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    public class NotairesDescription : INotairesDescription
    {
        #region Proprietes

        [DataMember] public ObservableCollection<NotaireDescription> Liste { get; set; }

        #endregion


    }
}
