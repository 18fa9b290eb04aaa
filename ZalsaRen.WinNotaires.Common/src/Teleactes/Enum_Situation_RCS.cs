/*
 * Registration situations with one-letter XML codes and display labels; `_` is zero and empty.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Situation_RCS
    {
        [Description("")]
        [XmlEnum("")]
        _,

        [Description("Immatriculé")]
        [XmlEnum("I")]
        I,
        
        [Description("En cours immatriculation")]
        [XmlEnum("C")]
        C,
        
        /// <summary>
        /// N is 3; the member after it, numbered 4, has only a Description, so it serializes under
        /// its full member name.
        /// </summary>
        [Description("Non immatriculé")]
        [XmlEnum("N")]
        N,

        /// <summary>Registered under a particular scheme; needs the declaration town like I.</summary>
        [Description("Immatriculé (type particulier)")]
        Immatriculé_Type_Particulier
    }
}
