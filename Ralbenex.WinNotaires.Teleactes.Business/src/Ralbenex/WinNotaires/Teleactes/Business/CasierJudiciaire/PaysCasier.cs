/*
 * One country entry, serialized to XML as PaysCasier with each field as an element of the same
 * name. Every field defaults to an empty string.
 */
using System;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
    [Serializable]
    [XmlType("PaysCasier")]
    public class PaysCasier
    {
        [XmlElement("id")]
        public string id = string.Empty;
        [XmlElement("rpCode")]
        public string rpCode = string.Empty;
        [XmlElement("rpLibCOG")]
        public string rpLibCOG = string.Empty;
        [XmlElement("rpLibEnr")]
        public string rpLibEnr = string.Empty;
        [XmlElement("rpCodeIso2")]
        public string rpCodeIso2 = string.Empty;
        [XmlElement("rpCodeIso3")]
        public string rpCodeIso3 = string.Empty;
        [XmlElement("rpCodeNum3")]
        public string rpCodeNum3 = string.Empty;
    }
}
