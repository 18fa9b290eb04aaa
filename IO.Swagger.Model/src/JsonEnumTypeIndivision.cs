using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Enum vocabulaire PredefinedTypeIndivision.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.
    /// </summary>
    /// <value>Enum vocabulaire PredefinedTypeIndivision.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonEnumTypeIndivision
    {
        /// <summary>
        /// Enum F for value: F
        /// </summary>
        [EnumMember(Value = "F")]
        F = 1,
        /// <summary>
        /// Enum I for value: I
        /// </summary>
        [EnumMember(Value = "I")]
        I = 2,
        /// <summary>
        /// Enum M for value: M
        /// </summary>
        [EnumMember(Value = "M")]
        M = 3,
        /// <summary>
        /// Enum N for value: N
        /// </summary>
        [EnumMember(Value = "N")]
        N = 4    }
}
