/*
 * Party roles, each with a singular Libelle label, a plural Description and a short XML code. Both
 * has neither Libelle nor XmlEnum, so it serializes under its member name.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using ZalsaRen.Common.Validation;

    [Serializable]
    public enum Enum_Qualite_intervention
    {
        [Description("")]
        [XmlEnum("")]
        _,

        [Libelle("Vendeur")]
        [Description("Vendeurs")]
        [XmlEnum("D")]
        D,

        [Libelle("Acquéreur")]
        [Description("Acquéreurs")]
        [XmlEnum("B")]
        B,

        [Libelle("Représentant")]
        [Description("Intervenants")]
        [XmlEnum("I")]
        I,

        /// <summary>
        /// Divers is the one member whose XML code is a full word rather than a single letter.
        /// </summary>
        [Libelle("Divers")]
        [Description("Divers")]
        [XmlEnum("Divers")]
        Divers,

        [Libelle("Tiers fonds servant")]
        [Description("Tiers fonds servant")]
        [XmlEnum("X")]
        X,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [Description("Both")] Both
    }
}
