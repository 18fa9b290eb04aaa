using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonPresentationIntervenantActe
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonPresentationIntervenantActe
    { 
        /// <summary>
        /// Enum NOMPRENOMAUTREPRENOM for NOM_PRENOM_AUTRE_PRENOM
        /// </summary>
        [EnumMember(Value = "NOM_PRENOM_AUTRE_PRENOM")]
        NOMPRENOMAUTREPRENOM = 1,

        /// <summary>
        /// Enum PRENOMAUTREPRENOMNOM for PRENOM_AUTRE_PRENOM_NOM
        /// </summary>
        [EnumMember(Value = "PRENOM_AUTRE_PRENOM_NOM")]
        PRENOMAUTREPRENOMNOM = 2
    }

}
