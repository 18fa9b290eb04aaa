/*
 * Lists two storage places; XML uses each member's own name, while Cave's Description label reads
 * Archives.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.AAE.Enumerations
{
    [Serializable]
    public enum LieuStockageType
    {
        [Description("Archives")]
        [XmlEnum(Name = "Cave")]
        Cave=1,
        [Description("Coffre")]
        [XmlEnum(Name = "Coffre")]
        Coffre=2
    }
}
