using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Mention kinds with free-text wire strings, including apostrophes and accented characters.
    /// The EnumMember text is matched byte for byte, so re-saving the file under another encoding
    /// changes the values sent. Member names drop accented letters and apostrophes, so they differ
    /// from the wire text.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonNatureMentionType
    {
        /// <summary>
        /// Enum Dlivrancedunecopieexcutoire for Délivrance d'une copie exécutoire
        /// </summary>
        [EnumMember(Value = "D�livrance d'une copie ex�cutoire")]
        Dlivrancedunecopieexcutoire = 1,

        /// <summary>
        /// Enum Notificationdelendossementdelacopieexcutoire for Notification de l'endossement de la copie exécutoire
        /// </summary>
        [EnumMember(Value = "Notification de l'endossement de la copie ex�cutoire")]
        Notificationdelendossementdelacopieexcutoire = 2,

        /// <summary>
        /// Enum Jugementdhomologation for Jugement d'homologation
        /// </summary>
        [EnumMember(Value = "Jugement d'homologation")]
        Jugementdhomologation = 3,

        /// <summary>
        /// Enum Jugementdesparationdebiens for Jugement de séparation de biens
        /// </summary>
        [EnumMember(Value = "Jugement de s�paration de biens")]
        Jugementdesparationdebiens = 4,

        /// <summary>
        /// Enum Quittancedenregistrement for Quittance d'enregistrement
        /// </summary>
        [EnumMember(Value = "Quittance d'enregistrement")]
        Quittancedenregistrement = 5,

        /// <summary>
        /// Enum Publicitfoncire for Publicité foncière
        /// </summary>
        [EnumMember(Value = "Publicit� fonci�re")]
        Publicitfoncire = 6,

        /// <summary>
        /// Enum Autre for Autre
        /// </summary>
        [EnumMember(Value = "Autre")]
        Autre = 7
    }

}
