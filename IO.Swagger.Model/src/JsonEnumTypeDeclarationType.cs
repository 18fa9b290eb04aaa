using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Enum vocabulaire PredefinedTypeDeclarationType.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.
    /// </summary>
    /// <value>Enum vocabulaire PredefinedTypeDeclarationType.  Note: ces énumérations ne sont plus utilisées, et nos API n'attendent plus à utiliser ces codes à la place des libélles.  Les codes n'auront plus d'incidences.  Elles sont conservées juste pour éviter d'avoir à réécrire certaines classes qui en dépendent.</value>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonEnumTypeDeclarationType
    {
        /// <summary>
        /// Enum PVI for value: PVI
        /// </summary>
        [EnumMember(Value = "PVI")]
        PVI = 1,
        /// <summary>
        /// Enum TFCTC for value: TFCTC
        /// </summary>
        [EnumMember(Value = "TFCTC")]
        TFCTC = 2,
        /// <summary>
        /// Enum TCTNRC for value: TCTNRC
        /// </summary>
        [EnumMember(Value = "TCTNRC")]
        TCTNRC = 3,
        /// <summary>
        /// Enum PVITFCTC for value: PVI-TFCTC
        /// </summary>
        [EnumMember(Value = "PVI-TFCTC")]
        PVITFCTC = 4,
        /// <summary>
        /// Enum PVITCTNRC for value: PVI-TCTNRC
        /// </summary>
        [EnumMember(Value = "PVI-TCTNRC")]
        PVITCTNRC = 5,
        /// <summary>
        /// Enum TFCTCTCTNRC for value: TFCTC-TCTNRC
        /// </summary>
        [EnumMember(Value = "TFCTC-TCTNRC")]
        TFCTCTCTNRC = 6,
        /// <summary>
        /// Enum PVITFCTCTCTNRC for value: PVI-TFCTC-TCTNRC
        /// </summary>
        [EnumMember(Value = "PVI-TFCTC-TCTNRC")]
        PVITFCTCTCTNRC = 7    }
}
