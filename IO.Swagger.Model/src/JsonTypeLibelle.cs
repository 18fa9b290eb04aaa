using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Gets or Sets JsonTypeLibelle
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonTypeLibelle
    {
        /// <summary>
        /// Enum CODEPOLITESSE for value: CODE_POLITESSE
        /// </summary>
        [EnumMember(Value = "CODE_POLITESSE")]
        CODEPOLITESSE = 1,
        /// <summary>
        /// Enum REGIMEFISCAL for value: REGIME_FISCAL
        /// </summary>
        [EnumMember(Value = "REGIME_FISCAL")]
        REGIMEFISCAL = 2,
        /// <summary>
        /// Enum SECTEURDACTIVITE for value: SECTEUR_D_ACTIVITE
        /// </summary>
        [EnumMember(Value = "SECTEUR_D_ACTIVITE")]
        SECTEURDACTIVITE = 3,
        /// <summary>
        /// Enum TYPEDECONTACT for value: TYPE_DE_CONTACT
        /// </summary>
        [EnumMember(Value = "TYPE_DE_CONTACT")]
        TYPEDECONTACT = 4,
        /// <summary>
        /// Enum TYPEDEPOSTIT for value: TYPE_DE_POST_IT
        /// </summary>
        [EnumMember(Value = "TYPE_DE_POST_IT")]
        TYPEDEPOSTIT = 5,
        /// <summary>
        /// Enum CODEAPE for value: CODE_APE
        /// </summary>
        [EnumMember(Value = "CODE_APE")]
        CODEAPE = 6,
        /// <summary>
        /// Enum DEVISE for value: DEVISE
        /// </summary>
        [EnumMember(Value = "DEVISE")]
        DEVISE = 7,
        /// <summary>
        /// Enum TYPEDEDOSSIER for value: TYPE_DE_DOSSIER
        /// </summary>
        [EnumMember(Value = "TYPE_DE_DOSSIER")]
        TYPEDEDOSSIER = 8,
        /// <summary>
        /// Enum OBJETDERECLAMMATIONS for value: OBJET_DE_RECLAMMATIONS
        /// </summary>
        [EnumMember(Value = "OBJET_DE_RECLAMMATIONS")]
        OBJETDERECLAMMATIONS = 9,
        /// <summary>
        /// Enum FORMEDERECLAMMATION for value: FORME_DE_RECLAMMATION
        /// </summary>
        [EnumMember(Value = "FORME_DE_RECLAMMATION")]
        FORMEDERECLAMMATION = 10,
        /// <summary>
        /// Enum SERVICEAFFECTEAUXRECLAMMATION for value: SERVICE_AFFECTE_AUX_RECLAMMATION
        /// </summary>
        [EnumMember(Value = "SERVICE_AFFECTE_AUX_RECLAMMATION")]
        SERVICEAFFECTEAUXRECLAMMATION = 11,
        /// <summary>
        /// Enum ACTIONAREALISERSURRECLAMMATION for value: ACTION_A_REALISER_SUR_RECLAMMATION
        /// </summary>
        [EnumMember(Value = "ACTION_A_REALISER_SUR_RECLAMMATION")]
        ACTIONAREALISERSURRECLAMMATION = 12,
        /// <summary>
        /// Enum TYPEAPPARTEMENT for value: TYPE_APPARTEMENT
        /// </summary>
        [EnumMember(Value = "TYPE_APPARTEMENT")]
        TYPEAPPARTEMENT = 13,
        /// <summary>
        /// Enum TYPEMAISON for value: TYPE_MAISON
        /// </summary>
        [EnumMember(Value = "TYPE_MAISON")]
        TYPEMAISON = 14,
        /// <summary>
        /// Enum USAGETERRAIN for value: USAGE_TERRAIN
        /// </summary>
        [EnumMember(Value = "USAGE_TERRAIN")]
        USAGETERRAIN = 15,
        /// <summary>
        /// Enum USAGELOCAL for value: USAGE_LOCAL
        /// </summary>
        [EnumMember(Value = "USAGE_LOCAL")]
        USAGELOCAL = 16,
        /// <summary>
        /// Enum USAGEIMMEUBLEENTIER for value: USAGE_IMMEUBLE_ENTIER
        /// </summary>
        [EnumMember(Value = "USAGE_IMMEUBLE_ENTIER")]
        USAGEIMMEUBLEENTIER = 17,
        /// <summary>
        /// Enum TYPEDEVOIE for value: TYPE_DE_VOIE
        /// </summary>
        [EnumMember(Value = "TYPE_DE_VOIE")]
        TYPEDEVOIE = 18,
        /// <summary>
        /// Enum PAYS for value: PAYS
        /// </summary>
        [EnumMember(Value = "PAYS")]
        PAYS = 19,
        /// <summary>
        /// Enum SOCIETE for value: SOCIETE
        /// </summary>
        [EnumMember(Value = "SOCIETE")]
        SOCIETE = 20,
        /// <summary>
        /// Enum COLLECTIVITEPUBLIQUE for value: COLLECTIVITE_PUBLIQUE
        /// </summary>
        [EnumMember(Value = "COLLECTIVITE_PUBLIQUE")]
        COLLECTIVITEPUBLIQUE = 21,
        /// <summary>
        /// Enum ASSOCIATION for value: ASSOCIATION
        /// </summary>
        [EnumMember(Value = "ASSOCIATION")]
        ASSOCIATION = 22,
        /// <summary>
        /// Enum SOCIETEETRANGERE for value: SOCIETE_ETRANGERE
        /// </summary>
        [EnumMember(Value = "SOCIETE_ETRANGERE")]
        SOCIETEETRANGERE = 23,
        /// <summary>
        /// Enum URBANISME for value: URBANISME
        /// </summary>
        [EnumMember(Value = "URBANISME")]
        URBANISME = 24,
        /// <summary>
        /// Enum ETATPARAPHEUR for value: ETAT_PARAPHEUR
        /// </summary>
        [EnumMember(Value = "ETAT_PARAPHEUR")]
        ETATPARAPHEUR = 25,
        /// <summary>
        /// Enum TYPEDEPIECEJOINTE for value: TYPEDE_PIECE_JOINTE
        /// </summary>
        [EnumMember(Value = "TYPEDE_PIECE_JOINTE")]
        TYPEDEPIECEJOINTE = 26
}
}
