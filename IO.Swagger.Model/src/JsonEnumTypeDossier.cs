using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Enum vocabulaire PredefinedTypeDossier.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.
    /// </summary>
    /// <value>Enum vocabulaire PredefinedTypeDossier.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonEnumTypeDossier
    {
        /// <summary>
        /// Enum Mutation for value: Mutation
        /// </summary>
        [EnumMember(Value = "Mutation")]
        Mutation = 1,
        /// <summary>
        /// Enum MutationVefa for value: MutationVefa
        /// </summary>
        [EnumMember(Value = "MutationVefa")]
        MutationVefa = 2,
        /// <summary>
        /// Enum Rattachement for value: Rattachement
        /// </summary>
        [EnumMember(Value = "Rattachement")]
        Rattachement = 3,
        /// <summary>
        /// Enum Autre for value: Autre
        /// </summary>
        [EnumMember(Value = "Autre")]
        Autre = 4    }
}
