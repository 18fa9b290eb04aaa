/*
 * Five values numbered 1 to 5 in the order FORMALITE_PREALABLE, ACTE, FORMALITE_POSTERIEUR,
 * PIECE_JOINTE, COMMUNICATION. ACTE is 2 here, whereas JsonDepotType's ACTE is 1.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonChemise
    {
        [EnumMember(Value = "FORMALITE_PREALABLE")]
        FORMALITEPREALABLE = 1,

        [EnumMember(Value = "ACTE")]
        ACTE = 2,

        [EnumMember(Value = "FORMALITE_POSTERIEUR")]
        FORMALITEPOSTERIEUR = 3,

        [EnumMember(Value = "PIECE_JOINTE")]
        PIECEJOINTE = 4,

        [EnumMember(Value = "COMMUNICATION")]
        COMMUNICATION = 5
    }
}
