/*
 * Five values numbered 1 to 5 whose names drop the underscores of their EnumMember text:
 * EVENEMENT_AVANT_SIGNATURE becomes EVENEMENTAVANTSIGNATURE (2) and EVENEMENT_APRES_SIGNATURE
 * becomes EVENEMENTAPRESSIGNATURE (4).
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonCategorieModel
    {
        [EnumMember(Value = "AVANT_PRODUIT")]
        AVANTPRODUIT = 1,

        [EnumMember(Value = "EVENEMENT_AVANT_SIGNATURE")]
        EVENEMENTAVANTSIGNATURE = 2,

        [EnumMember(Value = "SOUS_PRODUIT")]
        SOUSPRODUIT = 3,

        [EnumMember(Value = "EVENEMENT_APRES_SIGNATURE")]
        EVENEMENTAPRESSIGNATURE = 4,

        [EnumMember(Value = "PLANETE")]
        PLANETE = 5
    }
}
