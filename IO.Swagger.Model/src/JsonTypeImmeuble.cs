using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeImmeuble
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeImmeuble
    {
        /// <summary>
        /// Enum MAISONINDIVIDUELLE for value: MAISON_INDIVIDUELLE
        /// </summary>
        [EnumMember(Value = "MAISON_INDIVIDUELLE")]
        MAISONINDIVIDUELLE = 1,
        /// <summary>
        /// Enum GARAGEINDIVIDUEL for value: GARAGE_INDIVIDUEL
        /// </summary>
        [EnumMember(Value = "GARAGE_INDIVIDUEL")]
        GARAGEINDIVIDUEL = 2,
        /// <summary>
        /// Enum COPROPRIETE for value: COPROPRIETE
        /// </summary>
        [EnumMember(Value = "COPROPRIETE")]
        COPROPRIETE = 3,
        /// <summary>
        /// Enum TERRAIN for value: TERRAIN
        /// </summary>
        [EnumMember(Value = "TERRAIN")]
        TERRAIN = 4,
        /// <summary>
        /// Enum LOCAL for value: LOCAL
        /// </summary>
        [EnumMember(Value = "LOCAL")]
        LOCAL = 5,
        /// <summary>
        /// Enum IMMEUBLEENTIER for value: IMMEUBLE_ENTIER
        /// </summary>
        [EnumMember(Value = "IMMEUBLE_ENTIER")]
        IMMEUBLEENTIER = 6,
        /// <summary>
        /// Enum TERRAINAGRICOLENU for value: TERRAIN_AGRICOLE_NU
        /// </summary>
        [EnumMember(Value = "TERRAIN_AGRICOLE_NU")]
        TERRAINAGRICOLENU = 7,
        /// <summary>
        /// Enum TERRAINAGRICOLEBATI for value: TERRAIN_AGRICOLE_BATI
        /// </summary>
        [EnumMember(Value = "TERRAIN_AGRICOLE_BATI")]
        TERRAINAGRICOLEBATI = 8
}
}
