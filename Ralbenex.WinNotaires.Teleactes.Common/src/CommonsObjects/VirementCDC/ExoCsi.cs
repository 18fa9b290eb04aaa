using System;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC
{
    /// <summary>The exemption of a filing from the land-registry contribution (CSI): its ground, written as the 2009 flux's exo-csi.</summary>
    [Serializable]
    [XmlType(TypeName = "Exo_Csi_Type")]
    public class ExoCsi
    {
        [XmlText]
        public string MotifExoneration { get; set; } = string.Empty;
    }
}
