/*
 * Text-layout options for Perval fields: alignment, line spacing and font weight. Each enum is
 * serializable and uses XmlEnum to map members to the same lower-case text that XmlSerializer
 * reads and writes. The paired enums alignement2 and interligne2 repeat the members of alignement
 * and interligne as separate types, so a value of one cannot be assigned to the other without a
 * cast.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum alignement {
        [Description("gauche")]
        [XmlEnum("gauche")]
        gauche,
        
        [Description("droite")]
        [XmlEnum("droite")]
        droite,
        
        [Description("centre")]
        [XmlEnum("centre")]
        centre,
        
        [Description("justifie")]
        [XmlEnum("justifie")]
        justifie,

        /// <summary>
        /// NonDefinie has no XmlEnum, so XmlSerializer writes it as "NonDefinie"; alignement2 lacks
        /// this member.
        /// </summary>
        [Description("non définie")]
        NonDefinie
        }

    [Serializable]
    public enum alignement2 {
        [Description("gauche")]
        [XmlEnum("gauche")]
        gauche,
        
        [Description("droite")]
        [XmlEnum("droite")]
        droite,
        
        [Description("centre")]
        [XmlEnum("centre")]
        centre,
        
        [Description("justifie")]
        [XmlEnum("justifie")]
        justifie
        }
    [Serializable]
    public enum interligne {
        [Description("auto")]
        [XmlEnum("auto")]
        auto,
        
        [Description("CDATA")]
        [XmlEnum("CDATA")]
        CDATA
        }
    [Serializable]
    public enum interligne2 {
        [Description("auto")]
        [XmlEnum("auto")]
        auto,
        
        [Description("CDATA")]
        [XmlEnum("CDATA")]
        CDATA
        }

    [Serializable]
    public enum graisse {
        [Description("normal")]
        [XmlEnum("normal")]
        normal,
        
        [Description("gras")]
        [XmlEnum("gras")]
        gras
        }
}
