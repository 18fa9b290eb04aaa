/*
 * User categories serialized through XmlEnum text equal to each member name (NOT, SCP, AUT, SEL,
 * SELARL); only NOT has a description distinct from its code, and the others reuse the code as
 * their label.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager
{
    [System.SerializableAttribute()]    
    public enum Enum_Type_Usager
    {
        [System.Xml.Serialization.XmlEnumAttribute("NOT")]
        [Description("Notaire")]
        NOT,
        [System.Xml.Serialization.XmlEnumAttribute("SCP")]
        [Description("SCP")]
        SCP,
        [System.Xml.Serialization.XmlEnumAttribute("AUT")]
        [Description("AUT")]
        AUT,
        [System.Xml.Serialization.XmlEnumAttribute("SEL")]
        [Description("SEL")]
        SEL,
        [System.Xml.Serialization.XmlEnumAttribute("SELARL")]
        [Description("SELARL")]
        SELARL
    }
}
