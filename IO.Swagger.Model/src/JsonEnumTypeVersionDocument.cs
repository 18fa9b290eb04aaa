using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Enum vocabulaire PredefinedTypeVersionDocument.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.
    /// </summary>
    /// <value>Enum vocabulaire PredefinedTypeVersionDocument.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonEnumTypeVersionDocument
    {
        /// <summary>
        /// Enum Initial for value: Initial
        /// </summary>
        [EnumMember(Value = "Initial")]
        Initial = 1,
        /// <summary>
        /// Enum Rectificatif for value: Rectificatif
        /// </summary>
        [EnumMember(Value = "Rectificatif")]
        Rectificatif = 2,
        /// <summary>
        /// Enum Modificatif for value: Modificatif
        /// </summary>
        [EnumMember(Value = "Modificatif")]
        Modificatif = 3,
        /// <summary>
        /// Enum Autre for value: Autre
        /// </summary>
        [EnumMember(Value = "Autre")]
        Autre = 4    }
}
