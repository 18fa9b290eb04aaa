using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeFormalite
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeFormalite
    {
        /// <summary>
        /// Enum DECLARATIONSUCCESSION for value: DECLARATION_SUCCESSION
        /// </summary>
        [EnumMember(Value = "DECLARATION_SUCCESSION")]
        DECLARATIONSUCCESSION = 1,
        /// <summary>
        /// Enum NOTIFICATION for value: NOTIFICATION
        /// </summary>
        [EnumMember(Value = "NOTIFICATION")]
        NOTIFICATION = 2,
        /// <summary>
        /// Enum OPPOSITION for value: OPPOSITION
        /// </summary>
        [EnumMember(Value = "OPPOSITION")]
        OPPOSITION = 3,
        /// <summary>
        /// Enum ENREGISTREMENTSURBORDERAU for value: ENREGISTREMENT_SUR_BORDERAU
        /// </summary>
        [EnumMember(Value = "ENREGISTREMENT_SUR_BORDERAU")]
        ENREGISTREMENTSURBORDERAU = 4,
        /// <summary>
        /// Enum PUBLICATIONAUSPF for value: PUBLICATION_AU_SPF
        /// </summary>
        [EnumMember(Value = "PUBLICATION_AU_SPF")]
        PUBLICATIONAUSPF = 5,
        /// <summary>
        /// Enum INSCRIPTIONAUSPF for value: INSCRIPTION_AU_SPF
        /// </summary>
        [EnumMember(Value = "INSCRIPTION_AU_SPF")]
        INSCRIPTIONAUSPF = 6,
        /// <summary>
        /// Enum INSCRIPTIONAUGREFFE for value: INSCRIPTION_AU_GREFFE
        /// </summary>
        [EnumMember(Value = "INSCRIPTION_AU_GREFFE")]
        INSCRIPTIONAUGREFFE = 7,
        /// <summary>
        /// Enum IMMATRICULATIONAUGREFFE for value: IMMATRICULATION_AU_GREFFE
        /// </summary>
        [EnumMember(Value = "IMMATRICULATION_AU_GREFFE")]
        IMMATRICULATIONAUGREFFE = 8,
        /// <summary>
        /// Enum RADIATIONAUGREFFE for value: RADIATION_AU_GREFFE
        /// </summary>
        [EnumMember(Value = "RADIATION_AU_GREFFE")]
        RADIATIONAUGREFFE = 9,
        /// <summary>
        /// Enum MODIFICATIONAUGREFFE for value: MODIFICATION_AU_GREFFE
        /// </summary>
        [EnumMember(Value = "MODIFICATION_AU_GREFFE")]
        MODIFICATIONAUGREFFE = 10,
        /// <summary>
        /// Enum REMISECOPIEEXECUTOIRE for value: REMISE_COPIE_EXECUTOIRE
        /// </summary>
        [EnumMember(Value = "REMISE_COPIE_EXECUTOIRE")]
        REMISECOPIEEXECUTOIRE = 11,
        /// <summary>
        /// Enum REMISEEXPEDITION for value: REMISE_EXPEDITION
        /// </summary>
        [EnumMember(Value = "REMISE_EXPEDITION")]
        REMISEEXPEDITION = 12,
        /// <summary>
        /// Enum RADIATIONAUSPF for value: RADIATION_AU_SPF
        /// </summary>
        [EnumMember(Value = "RADIATION_AU_SPF")]
        RADIATIONAUSPF = 13,
        /// <summary>
        /// Enum INSERTION for value: INSERTION
        /// </summary>
        [EnumMember(Value = "INSERTION")]
        INSERTION = 14,
        /// <summary>
        /// Enum FORMALITELIBRE for value: FORMALITE_LIBRE
        /// </summary>
        [EnumMember(Value = "FORMALITE_LIBRE")]
        FORMALITELIBRE = 15,
        /// <summary>
        /// Enum DECLARATIONDEPLUSVALUE for value: DECLARATION_DE_PLUS_VALUE
        /// </summary>
        [EnumMember(Value = "DECLARATION_DE_PLUS_VALUE")]
        DECLARATIONDEPLUSVALUE = 16,
        /// <summary>
        /// Enum PUBLICATIONAULIVREFONCIER for value: PUBLICATION_AU_LIVRE_FONCIER
        /// </summary>
        [EnumMember(Value = "PUBLICATION_AU_LIVRE_FONCIER")]
        PUBLICATIONAULIVREFONCIER = 17,
        /// <summary>
        /// Enum INSCRIPTIONAULIVREFONCIER for value: INSCRIPTION_AU_LIVRE_FONCIER
        /// </summary>
        [EnumMember(Value = "INSCRIPTION_AU_LIVRE_FONCIER")]
        INSCRIPTIONAULIVREFONCIER = 18,
        /// <summary>
        /// Enum RADIATIONAULIVREFONCIER for value: RADIATION_AU_LIVRE_FONCIER
        /// </summary>
        [EnumMember(Value = "RADIATION_AU_LIVRE_FONCIER")]
        RADIATIONAULIVREFONCIER = 19,
        /// <summary>
        /// Enum ETATSURFORMALITE for value: ETAT_SURFORMALITE
        /// </summary>
        [EnumMember(Value = "ETAT_SURFORMALITE")]
        ETATSURFORMALITE = 20
}
}
