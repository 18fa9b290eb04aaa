using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LRA", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum LRA
    {
        [EnumMember]
        [Description("Non défini")]
        NonDefini = 0,

        [EnumMember]
        [Description("OBNODEX")]
        OBNODEX = 1,

        [EnumMember]
        [Description("WinNot")]
        WinNot = 2,

        [EnumMember]
        [Description("Signature")]
        Signature = 3,
        [EnumMember]
        [Description("Genapi")]
        Genapi = 4,
        // Used by the business core (001).
        Inconnue = NonDefini,
        [EnumMember] LP2000 = 5,
        [EnumMember] Notaire = 6,
        // Back offices whose copies ProjetSignature (001) posts apart.
        [EnumMember] T = 7,
        [EnumMember] Gsl = 8
    }
}
