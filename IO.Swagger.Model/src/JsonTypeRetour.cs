using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;

using VelveRel.Base.Rest;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Defines JsonTypeRetour
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeRetour
    {
        /// <summary>
        /// Enum ARINEXPLOITV2009 for AR_INEXPLOIT_V2009
        /// </summary>
        [EnumMember(Value = "AR_INEXPLOIT_V2009")]
        ARINEXPLOITV2009 = 1,
        /// <summary>
        /// Enum ARINTEGRATIONV2009 for AR_INTEGRATION_V2009
        /// </summary>
        [EnumMember(Value = "AR_INTEGRATION_V2009")]
        ARINTEGRATIONV2009 = 2,
        /// <summary>
        /// Enum REQUISITIONREFUSV2009 for REQUISITION_REFUS_V2009
        /// </summary>
        [EnumMember(Value = "REQUISITION_REFUS_V2009")]
        REQUISITIONREFUSV2009 = 3,
        /// <summary>
        /// Enum REQUISITIONACCEPTATIONV2009 for REQUISITION_ACCEPTATION_V2009
        /// </summary>
        [EnumMember(Value = "REQUISITION_ACCEPTATION_V2009")]
        REQUISITIONACCEPTATIONV2009 = 4,
        /// <summary>
        /// Enum MENTIONREFUSV2009 for MENTION_REFUS_V2009
        /// </summary>
        [EnumMember(Value = "MENTION_REFUS_V2009")]
        MENTIONREFUSV2009 = 5,
        /// <summary>
        /// Enum MENTIONPUBLICATIONV2009 for MENTION_PUBLICATION_V2009
        /// </summary>
        [EnumMember(Value = "MENTION_PUBLICATION_V2009")]
        MENTIONPUBLICATIONV2009 = 6,
        /// <summary>
        /// Enum INSTANCEREJETV2009 for INSTANCE_REJET_V2009
        /// </summary>
        [EnumMember(Value = "INSTANCE_REJET_V2009")]
        INSTANCEREJETV2009 = 7,
        /// <summary>
        /// Enum FACTUREDEMATERIALISEEV2009 for FACTURE_DEMATERIALISEE_V2009
        /// </summary>
        [EnumMember(Value = "FACTURE_DEMATERIALISEE_V2009")]
        FACTUREDEMATERIALISEEV2009 = 8
    }
}
