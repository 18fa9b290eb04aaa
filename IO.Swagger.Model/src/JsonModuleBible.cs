using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Legal domain codes in upper-case underscore form. JsonNatureActeType lists the same six
    /// domains with the same integer values but with spaced, mixed-case wire strings, so the two
    /// must not be swapped when serialising.
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonModuleBible
    {
        /// <summary>
        /// Enum DROITDELAFAMILLE for DROIT_DE_LA_FAMILLE
        /// </summary>
        [EnumMember(Value = "DROIT_DE_LA_FAMILLE")]
        DROITDELAFAMILLE = 1,

        /// <summary>
        /// Enum DROITDESENTREPRISES for DROIT_DES_ENTREPRISES
        /// </summary>
        [EnumMember(Value = "DROIT_DES_ENTREPRISES")]
        DROITDESENTREPRISES = 2,

        /// <summary>
        /// Enum DROITIMMOBILIER for DROIT_IMMOBILIER
        /// </summary>
        [EnumMember(Value = "DROIT_IMMOBILIER")]
        DROITIMMOBILIER = 3,

        /// <summary>
        /// Enum DROITRURAL for DROIT_RURAL
        /// </summary>
        [EnumMember(Value = "DROIT_RURAL")]
        DROITRURAL = 4,

        /// <summary>
        /// Enum DROITDESCOLLECTIVITESLOCALES for DROIT_DES_COLLECTIVITES_LOCALES
        /// </summary>
        [EnumMember(Value = "DROIT_DES_COLLECTIVITES_LOCALES")]
        DROITDESCOLLECTIVITESLOCALES = 5,

        /// <summary>
        /// Enum AUTRE for AUTRE
        /// </summary>
        [EnumMember(Value = "AUTRE")]
        AUTRE = 6
    }

}
