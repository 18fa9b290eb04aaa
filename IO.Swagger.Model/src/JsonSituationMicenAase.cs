using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonSituationMicenAase
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonSituationMicenAase
    {
        /// <summary>
        /// Enum TOUS for value: TOUS
        /// </summary>
        [EnumMember(Value = "TOUS")]
        TOUS = 1,
        /// <summary>
        /// Enum ENPREPA for value: EN_PREPA
        /// </summary>
        [EnumMember(Value = "EN_PREPA")]
        ENPREPA = 2,
        /// <summary>
        /// Enum ENPREPAERREUR for value: EN_PREPA_ERREUR
        /// </summary>
        [EnumMember(Value = "EN_PREPA_ERREUR")]
        ENPREPAERREUR = 3,
        /// <summary>
        /// Enum IMPARFAIT for value: IMPARFAIT
        /// </summary>
        [EnumMember(Value = "IMPARFAIT")]
        IMPARFAIT = 4,
        /// <summary>
        /// Enum PROPOSE for value: PROPOSE
        /// </summary>
        [EnumMember(Value = "PROPOSE")]
        PROPOSE = 5,
        /// <summary>
        /// Enum REJETCONFORMITE for value: REJET_CONFORMITE
        /// </summary>
        [EnumMember(Value = "REJET_CONFORMITE")]
        REJETCONFORMITE = 6,
        /// <summary>
        /// Enum REJETSIGNATURE for value: REJET_SIGNATURE
        /// </summary>
        [EnumMember(Value = "REJET_SIGNATURE")]
        REJETSIGNATURE = 7,
        /// <summary>
        /// Enum REJETSIGNATUREPARDUPLICATION for value: REJET_SIGNATURE_PAR_DUPLICATION
        /// </summary>
        [EnumMember(Value = "REJET_SIGNATURE_PAR_DUPLICATION")]
        REJETSIGNATUREPARDUPLICATION = 8,
        /// <summary>
        /// Enum ADEPOSER for value: A_DEPOSER
        /// </summary>
        [EnumMember(Value = "A_DEPOSER")]
        ADEPOSER = 9,
        /// <summary>
        /// Enum DEPOTKO for value: DEPOT_KO
        /// </summary>
        [EnumMember(Value = "DEPOT_KO")]
        DEPOTKO = 10,
        /// <summary>
        /// Enum DEPOTOK for value: DEPOT_OK
        /// </summary>
        [EnumMember(Value = "DEPOT_OK")]
        DEPOTOK = 11,
        /// <summary>
        /// Enum PRET for value: PRET
        /// </summary>
        [EnumMember(Value = "PRET")]
        PRET = 12,
        /// <summary>
        /// Enum TESTKO for value: TEST_KO
        /// </summary>
        [EnumMember(Value = "TEST_KO")]
        TESTKO = 13,
        /// <summary>
        /// Enum TESTOK for value: TEST_OK
        /// </summary>
        [EnumMember(Value = "TEST_OK")]
        TESTOK = 14,
        /// <summary>
        /// Enum AUTHENTIC for value: AUTHENTIC
        /// </summary>
        [EnumMember(Value = "AUTHENTIC")]
        AUTHENTIC = 15,
        /// <summary>
        /// Enum NOUVEAU for value: NOUVEAU
        /// </summary>
        [EnumMember(Value = "NOUVEAU")]
        NOUVEAU = 16,
        /// <summary>
        /// Enum INITIALISEE for value: INITIALISEE
        /// </summary>
        [EnumMember(Value = "INITIALISEE")]
        INITIALISEE = 17,
        /// <summary>
        /// Enum SUSPENDUE for value: SUSPENDUE
        /// </summary>
        [EnumMember(Value = "SUSPENDUE")]
        SUSPENDUE = 18,
        /// <summary>
        /// Enum DEPOTNPOK for value: DEPOT_NP_OK
        /// </summary>
        [EnumMember(Value = "DEPOT_NP_OK")]
        DEPOTNPOK = 19,
        /// <summary>
        /// Enum SUPPRIMEE for value: SUPPRIMEE
        /// </summary>
        [EnumMember(Value = "SUPPRIMEE")]
        SUPPRIMEE = 20
}
}
