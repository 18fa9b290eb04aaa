using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Enum vocabulaire PredefinedTypeFinancement.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.
    /// </summary>
    /// <value>Enum vocabulaire PredefinedTypeFinancement.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonEnumTypeFinancement
    {
        /// <summary>
        /// Enum Apport for value: Apport
        /// </summary>
        [EnumMember(Value = "Apport")]
        Apport = 1,
        /// <summary>
        /// Enum PretBancaire for value: PretBancaire
        /// </summary>
        [EnumMember(Value = "PretBancaire")]
        PretBancaire = 2,
        /// <summary>
        /// Enum PretRelais for value: PretRelais
        /// </summary>
        [EnumMember(Value = "PretRelais")]
        PretRelais = 3,
        /// <summary>
        /// Enum PretHypothecaire for value: PretHypothecaire
        /// </summary>
        [EnumMember(Value = "PretHypothecaire")]
        PretHypothecaire = 4,
        /// <summary>
        /// Enum PretTauxZero for value: PretTauxZero
        /// </summary>
        [EnumMember(Value = "PretTauxZero")]
        PretTauxZero = 5,
        /// <summary>
        /// Enum PretProfessionnel for value: PretProfessionnel
        /// </summary>
        [EnumMember(Value = "PretProfessionnel")]
        PretProfessionnel = 6,
        /// <summary>
        /// Enum PretAutre for value: PretAutre
        /// </summary>
        [EnumMember(Value = "PretAutre")]
        PretAutre = 7,
        /// <summary>
        /// Enum FinancementAutre for value: FinancementAutre
        /// </summary>
        [EnumMember(Value = "FinancementAutre")]
        FinancementAutre = 8    }
}
