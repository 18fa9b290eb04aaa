using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    /// <summary>
    /// A smart card of the drafting software (LRA), known by its identifier; item of CartesLRA.
    /// </summary>
    [DataContract(Name = "CarteLRA", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.CommonModel.Annuaire")]
    public class CarteLRA : ICarteLRA
    {
        [DataMember] public string IdSacre { get; set; }
    }
}
