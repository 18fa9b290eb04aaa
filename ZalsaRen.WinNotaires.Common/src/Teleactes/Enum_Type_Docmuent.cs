/*
 * Document kinds numbered from 0, whose XML codes run from 1.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Type_Docmuent
    {
        /// <summary>
        /// Each XML code is the numeric value plus one: saisies is 3 in memory and "4" in XML.
        /// </summary>
        [Description("Publications autres qu'EDD")]
        [XmlEnum("1")]
        publicationsansEDD = 0,

        [Description("EDD")]
        [XmlEnum("2")]
        publicationavecEDD,

        [Description("Bordereaux d'inscription")]
        [XmlEnum("3")]
        bordereauxInscription,

        [Description("Saisies")]
        [XmlEnum("4")]
        saisies,
    }
}
