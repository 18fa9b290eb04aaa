/*
 * Groups one office's description with its Notaires, Annexes and Cartes descriptions, each marked
 * as a data member so the four travel together.
 */
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    public class OfficeNotariale : IOfficeNotariale
    {
        /// <summary>
        /// Carries the office's name, address, contacts and coordinates as strings.
        /// </summary>
        [DataMember]
        public OfficeDescription OfficeDescription { get; set; }
        [DataMember]
        public NotairesDescription Notaires { get; set; } 
        [DataMember]
        public AnnexesDescription Annexes { get; set; }
        [DataMember]
        public CartesDescription Cartes { get; set; }
    }
}
