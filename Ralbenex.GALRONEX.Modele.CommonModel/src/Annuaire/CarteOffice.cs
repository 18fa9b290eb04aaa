using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    /// <summary>
    /// A card with the office it belongs to; item of CartesOffices.
    /// </summary>
    public class CarteOffice : ICarteOffice
    {
        #region Proprietes

        [DataMember] public CarteDescription CarteDescription { get; set; }
        [DataMember] public OfficeDescription OfficeDescription { get; set; }
        public bool IsSelected { get; set; }

        #endregion
    }
}
