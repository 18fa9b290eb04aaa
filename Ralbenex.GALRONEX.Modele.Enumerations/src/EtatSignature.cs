using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EtatSignature", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum EtatSignature
    {
        [Description("-")]
        [EnumMember]
        Aucun = 0,

        [Description("Prêt à être signé")]
        [EnumMember]
        PretASigner = 1,

        [Description("Signé")]
        [EnumMember]
        Signed = 2,

        [Description("Erreur signature")]
        [EnumMember]
        ErreurSignature = 3,
    }
}
