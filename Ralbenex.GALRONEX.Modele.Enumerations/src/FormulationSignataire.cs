using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FormulationSignataire", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum FormulationSignataire
    {
        [Description("Sans formulation (Henri DUPOND a signé)")]
        [EnumMember]
        SansFormulation,

        [Description("Avec formulation (Henri DUPOND, agissant qualité et es-qualité, a signé")]
        [EnumMember]
        AvecFormulation,
    }
}
