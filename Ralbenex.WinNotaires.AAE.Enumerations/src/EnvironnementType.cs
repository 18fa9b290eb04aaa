/*
 * Lists the environments under the V3 and V4 name prefixes, each with a display label in
 * Description and a stage name written to XML by XmlEnum. Values run from 1 to 7, so an unset
 * field's zero matches no member.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.AAE.Enumerations
{
    [Serializable]
    public enum EnvironnementType
    {
        [Description("Evaluation")]
        [XmlEnum("PRODUCTION")]
        V3Evaluation=1,
        [Description("Production")]
        [XmlEnum("PRODUCTION")]
        V3Production=2,
        [Description("Test")]
        [XmlEnum("TEST")]
        V3Test=3,
        [Description("Demo")]
        [XmlEnum("DEMO")]
        V3Demo=4,

        [Description("Demo Micen V4")]
        [XmlEnum("DEMO")]
        V4Demo=5,
        [Description("Production Micen V4")]
        [XmlEnum("PRODUCTION")]
        V4Production=6,
        [Description("Test Micen V4")]
        [XmlEnum("TEST")]
        V4Test=7
    }
}
