using System; 
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTraitementType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTraitementType
    {
        /// <summary>
        /// Enum AVANTPRODUITETCORRESPONDANCE for value: AVANT_PRODUIT_ET_CORRESPONDANCE
        /// </summary>
        [EnumMember(Value = "AVANT_PRODUIT_ET_CORRESPONDANCE")]
        AVANTPRODUITETCORRESPONDANCE = 1,
        /// <summary>
        /// Enum SOUSPRODUITINDEX1 for value: SOUS_PRODUIT_INDEX_1
        /// </summary>
        [EnumMember(Value = "SOUS_PRODUIT_INDEX_1")]
        SOUSPRODUITINDEX1 = 2,
        /// <summary>
        /// Enum SOUSPRODUITINDEX2 for value: SOUS_PRODUIT_INDEX_2
        /// </summary>
        [EnumMember(Value = "SOUS_PRODUIT_INDEX_2")]
        SOUSPRODUITINDEX2 = 3,
        /// <summary>
        /// Enum SOUSPRODUITINDEX3 for value: SOUS_PRODUIT_INDEX_3
        /// </summary>
        [EnumMember(Value = "SOUS_PRODUIT_INDEX_3")]
        SOUSPRODUITINDEX3 = 4
}
}
