/*
 * Holds the name, three address lines, postal code, town and coordinates of one annex as plain
 * string properties marked for data-contract serialization, with no validation or logic.
 */
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    public class AnnexeDescription : IAnnexeDescription
    {
        #region Proprietes

        [DataMember] public string Nom { get; set; }
        [DataMember] public string Adresse1 { get; set; }
        [DataMember] public string Adresse2 { get; set; }
        [DataMember] public string Adresse3 { get; set; }
        [DataMember] public string Cp { get; set; }
        [DataMember] public string Ville { get; set; }
        /// <summary>
        /// Coordinates are kept as text; nothing here parses or range-checks them, so any string is
        /// accepted.
        /// </summary>
        [DataMember] public string Latitude { get; set; }
        [DataMember] public string Longitude { get; set; }
        #endregion
    }

  
    
}
