using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FormatDateSignature", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum FormatDateSignature
    {
        [EnumMember]
        EnToutesLettresAvecMille,

        [EnumMember]
        EnToutesLettresAvecMil,

        [EnumMember]
        EnChiffres,

        [EnumMember]
        ddMMMMyyyy,

        // The names the date helpers (Common.Extensions.DateExtensions) use for the same formats.
        ArreteMilleJJMMMM = EnToutesLettresAvecMille,
        ArreteMilJJMMMM = EnToutesLettresAvecMil,
        ArreteJJProjetsDematerialises = EnChiffres,
        ArreteJJMMMMAA = ddMMMMyyyy,
        [EnumMember]
        DateEtHeure = 4,
        [EnumMember]
        ComplementLieuEtDate = 5,
        // Used by the business core (001).
        [EnumMember] Complete = 6,
        [EnumMember] ComplèteAbregée = 7,
        [EnumMember] DATE_ECAAS = 8
    }
}
