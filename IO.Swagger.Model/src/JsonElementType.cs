using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Type de l&#39;élément
    /// </summary>
    /// <value>Type de l&#39;élément</value>
    [JsonConverter(typeof(TolerantEnumConverter), new object[] { "NONDEFINI" })]
    public enum JsonElementType
    {
        /// <summary>
        /// Enum NONDEFINI for value: NON_DEFINI
        /// </summary>
        [EnumMember(Value = "NON_DEFINI")]
        NONDEFINI = 1,

        /// <summary>
        /// Enum AVANTPRODUIT for value: AVANT_PRODUIT
        /// </summary>
        [EnumMember(Value = "AVANT_PRODUIT")]
        AVANTPRODUIT = 2,

        /// <summary>
        /// Enum SOUSPRODUIT for value: SOUS_PRODUIT
        /// </summary>
        [EnumMember(Value = "SOUS_PRODUIT")]
        SOUSPRODUIT = 3,

        /// <summary>
        /// Enum CORRESPONDANCE for value: CORRESPONDANCE
        /// </summary>
        [EnumMember(Value = "CORRESPONDANCE")]
        CORRESPONDANCE = 4,

        /// <summary>
        /// Enum PIECEJOINTE for value: PIECE_JOINTE
        /// </summary>
        [EnumMember(Value = "PIECE_JOINTE")]
        PIECEJOINTE = 5,

        /// <summary>
        /// Enum DEPOTTELEACTEV1 for value: DEPOT_TELEACTE_V1
        /// </summary>
        [EnumMember(Value = "DEPOT_TELEACTE_V1")]
        DEPOTTELEACTEV1 = 6,

        /// <summary>
        /// Enum DEPOTTELEACTE for value: DEPOT_TELEACTE
        /// </summary>
        [EnumMember(Value = "DEPOT_TELEACTE")]
        DEPOTTELEACTE = 7,

        /// <summary>
        /// Enum PERVAL for value: PERVAL
        /// </summary>
        [EnumMember(Value = "PERVAL")]
        PERVAL = 8,

        /// <summary>
        /// Enum SAFER for value: SAFER
        /// </summary>
        [EnumMember(Value = "SAFER")]
        SAFER = 9,

        /// <summary>
        /// Enum DOCUMENTHISTO for value: DOCUMENT_HISTO
        /// </summary>
        [EnumMember(Value = "DOCUMENT_HISTO")]
        DOCUMENTHISTO = 10,

        /// <summary>
        /// Enum IMPORTDOCUMENT for value: IMPORT_DOCUMENT
        /// </summary>
        [EnumMember(Value = "IMPORT_DOCUMENT")]
        IMPORTDOCUMENT = 11,

        /// <summary>
        /// Enum MICENAAE for value: MICEN_AAE
        /// </summary>
        [EnumMember(Value = "MICEN_AAE")]
        MICENAAE = 12,

        /// <summary>
        /// Enum ACTE for value: ACTE
        /// </summary>
        [EnumMember(Value = "ACTE")]
        ACTE = 13,

        /// <summary>
        /// Enum SMS for value: SMS
        /// </summary>
        [EnumMember(Value = "SMS")]
        SMS = 14,

        /// <summary>
        /// Enum MAIL for value: MAIL
        /// </summary>
        [EnumMember(Value = "MAIL")]
        MAIL = 15,

        /// <summary>
        /// Enum ENVELOPPE for value: ENVELOPPE
        /// </summary>
        [EnumMember(Value = "ENVELOPPE")]
        ENVELOPPE = 16,

        /// <summary>
        /// Enum APPEL for value: APPEL
        /// </summary>
        [EnumMember(Value = "APPEL")]
        APPEL = 17,

        /// <summary>
        /// Enum POSTIT for value: POST_IT
        /// </summary>
        [EnumMember(Value = "POST_IT")]
        POSTIT = 18,

        /// <summary>
        /// Enum SIGNATURENUMERIQUE for value: SIGNATURE_NUMERIQUE
        /// </summary>
        [EnumMember(Value = "SIGNATURE_NUMERIQUE")]
        SIGNATURENUMERIQUE = 19,

        /// <summary>
        /// Enum DOSSIERLOCAL for value: DOSSIER_LOCAL
        /// </summary>
        [EnumMember(Value = "DOSSIER_LOCAL")]
        DOSSIERLOCAL = 20,

        /// <summary>
        /// Enum RETOURSIGNATURENUMERIQUE for value: RETOUR_SIGNATURE_NUMERIQUE
        /// </summary>
        [EnumMember(Value = "RETOUR_SIGNATURE_NUMERIQUE")]
        RETOURSIGNATURENUMERIQUE = 21,

        // Names of an earlier version of the API that the connector still uses.
        Invite = AVANTPRODUIT,
        DonneesSaisieEntree = SOUSPRODUIT,
        DonneesSaisieSortie = CORRESPONDANCE,
        PieceJointe = PIECEJOINTE,
        CalculImpot = IMPORTDOCUMENT,
        Aae = MICENAAE,
        Acte = ACTE,
        Mail = MAIL,
        CourrierJoint = ENVELOPPE
    }
}
