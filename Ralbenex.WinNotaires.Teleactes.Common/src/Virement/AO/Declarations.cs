/*
 * Gathers, for the AO exchange, the elements schema namespace and the enums whose XmlEnum texts
 * fix the allowed XML values of fields such as result state, request type, message type, key types
 * and direction.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.AO
{
    /// <summary>
    /// Within this namespace a bare Declarations resolves to this struct; the Soap and Types
    /// namespaces below it each hold their own Declarations with another namespace.
    /// </summary>
    public struct Declarations
    {
        public const string SchemaVersion = @"elements.schema.notaire.edi.icdc.fr";
    }

    /// <summary>
    /// Code résultat de la demande
    /// </summary>
    [System.SerializableAttribute()]
    public enum ETAT
    {
        /// <summary>
        /// Member names equal their XML text; implicit values run from OK = 0 to AT = 3.
        /// </summary>
        [XmlEnum(Name = "OK")]
        OK,

        [XmlEnum(Name = "KO")]
        KO,

        [XmlEnum(Name = "BA")]
        BA,

        [XmlEnum(Name = "AT")]
        AT,
    }

    /// <summary>
    /// Type de Code résultat de la demande
    /// </summary>
    [System.SerializableAttribute()]
    public enum IDDEM
    {
        /// <summary>
        /// Identifiers cannot start with a digit, hence the underscore; the integer value is the
        /// position, not the code, so (int)IDDEM._10 is 0 and (int)IDDEM._50 is 2.
        /// </summary>
        [XmlEnum(Name = "10")]
        _10,

        [XmlEnum(Name = "30")]
        _30,

        [XmlEnum(Name = "50")]
        _50,
    }

    /// <summary>
    /// Nom balise
    /// </summary>
    [System.SerializableAttribute()]
    public enum NOMCLEMSG
    {
        /// <summary>
        /// XML matching is case-sensitive, so the mixed casing of these texts, such as Role against
        /// IDVAL, must be kept as written.
        /// </summary>
        [XmlEnum(Name = "IDVAL")]
        IDVAL,

        [XmlEnum(Name = "NOMVAL")]
        NOMVAL,

        [XmlEnum(Name = "PREVAL")]
        PREVAL,

        [XmlEnum(Name = "Role")]
        Role,

        [XmlEnum(Name = "forceReauthentification")]
        forceReauthentification,

        [XmlEnum(Name = "limiteCodeOperation")]
        limiteCodeOperation,

        [XmlEnum(Name = "limiteMontant")]
        limiteMontant,

        [XmlEnum(Name = "limiteVGM")]
        limiteVGM,

        [XmlEnum(Name = "nbVirtMaxInt")]
        nbVirtMaxInt,

        [XmlEnum(Name = "limiteMontantMaxInt")]
        limiteMontantMaxInt,

        [XmlEnum(Name = "nbVirtMaxExt")]
        nbVirtMaxExt,

        [XmlEnum(Name = "limiteMontantMaxExt")]
        limiteMontantMaxExt,

        [XmlEnum(Name = "seuilDerogatoireValidation")]
        seuilDerogatoireValidation,

        [XmlEnum(Name = "reponse")]
        reponse,

        [XmlEnum(Name = "RefVirt")]
        RefVirt,
    }

    /// <summary>
    /// Sens
    /// </summary>
    [System.SerializableAttribute()]
    public enum SENS
    {
        [XmlEnum(Name = "D")]
        D,

        [XmlEnum(Name = "C")]
        C,
    }

    /// <summary>
    /// Type
    /// </summary>
    [System.SerializableAttribute()]
    public enum TYPE
    {
        /// <summary>
        /// As with IDDEM, the number in the name is only the XML text: TYPE._1 is 0 and TYPE._11 is
        /// 10.
        /// </summary>
        [XmlEnum(Name = "1")]
        _1,

        [XmlEnum(Name = "2")]
        _2,

        [XmlEnum(Name = "3")]
        _3,

        [XmlEnum(Name = "4")]
        _4,

        [XmlEnum(Name = "5")]
        _5,

        [XmlEnum(Name = "6")]
        _6,

        [XmlEnum(Name = "7")]
        _7,

        [XmlEnum(Name = "8")]
        _8,

        [XmlEnum(Name = "9")]
        _9,

        [XmlEnum(Name = "10")]
        _10,

        [XmlEnum(Name = "11")]
        _11,
    }

    /// <summary>
    /// Type de Clé
    /// </summary>
    [System.SerializableAttribute()]
    public enum TYPECLEDEM
    {
        [XmlEnum(Name = "Date")]
        Date,

        [XmlEnum(Name = "Compte")]
        Compte,

        [XmlEnum(Name = "Devise")]
        Devise,

        [XmlEnum(Name = "RefVirement")]
        RefVirement,
    }

    /// <summary>
    /// Type de Clé
    /// </summary>
    [System.SerializableAttribute()]
    public enum TYPECLEMSG
    {
        [XmlEnum(Name = "Integer")]
        Integer,

        [XmlEnum(Name = "Alphanumerique")]
        Alphanumerique,

        [XmlEnum(Name = "Complexe")]
        Complexe,
    }

    /// <summary>
    /// Type de demande
    /// </summary>
    [System.SerializableAttribute()]
    public enum TYPEDEM
    {
        /// <summary>
        /// HAB and AO also exist in TYPEMSG at other positions (TYPEDEM.HAB is 0, TYPEMSG.HAB is
        /// 2), so convert between the two by name, not by int cast.
        /// </summary>
        [XmlEnum(Name = "HAB")]
        HAB,

        [XmlEnum(Name = "AO")]
        AO,

        [XmlEnum(Name = "ECP")]
        ECP,
    }

    /// <summary>
    /// Type de message
    /// </summary>
    [System.SerializableAttribute()]
    public enum TYPEMSG
    {
        [XmlEnum(Name = "ERR")]
        ERR,

        [XmlEnum(Name = "ARV")]
        ARV,

        [XmlEnum(Name = "HAB")]
        HAB,

        [XmlEnum(Name = "AO")]
        AO,
    }
}
