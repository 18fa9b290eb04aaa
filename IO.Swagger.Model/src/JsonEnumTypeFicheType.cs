using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Enum vocabulaire PredefinedTypeFicheType.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.
    /// </summary>
    /// <value>Enum vocabulaire PredefinedTypeFicheType.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonEnumTypeFicheType
    {
        /// <summary>
        /// Enum PERSONNEPHYSIQUE for value: PERSONNE_PHYSIQUE
        /// </summary>
        [EnumMember(Value = "PERSONNE_PHYSIQUE")]
        PERSONNEPHYSIQUE = 1,
        /// <summary>
        /// Enum PERSONNEMORALE for value: PERSONNE_MORALE
        /// </summary>
        [EnumMember(Value = "PERSONNE_MORALE")]
        PERSONNEMORALE = 2,
        /// <summary>
        /// Enum SOUSDOSSIER for value: SOUS_DOSSIER
        /// </summary>
        [EnumMember(Value = "SOUS_DOSSIER")]
        SOUSDOSSIER = 3,
        /// <summary>
        /// Enum IMMEUBLE for value: IMMEUBLE
        /// </summary>
        [EnumMember(Value = "IMMEUBLE")]
        IMMEUBLE = 4    }
}
