/*
 * Describes the property record of the Transim exchange file as classes for XmlSerializer: a
 * BienType holds its address, price, climate and energy labels, offer type, details, co-ownership
 * lots and two ClientType arrays, one for owners and one for buyers. All members are plain
 * auto-properties, so the XML shape comes from the property names and attributes. Most members
 * become child elements. mode and principal become XML attributes, and each matching *Specified
 * flag, itself kept out of the XML, tells XmlSerializer whether to write that attribute and
 * records whether it was present on reading.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;

namespace Ralbenex.WinNotaires.TransimExchange
{
    /// <summary>
    /// A property of the Transim exchange file, with its owners and buyers.
    /// </summary>
    [Serializable]
    public class BienType
    {
        public string ID { get; set; }
        public string NumeroUnique { get; set; }
        public string ExchangeID { get; set; }
        public string Etude { get; set; }
        public string Gie { get; set; }
        public string Adresse { get; set; }
        public string Adresse2 { get; set; }
        public string CodePostal { get; set; }
        public string Ville { get; set; }
        public string Description { get; set; }
        public string Nature { get; set; }
        public string SousNature { get; set; }
        public string TexteLot { get; set; }
        public decimal Prix { get; set; }
        public DPETransim EtiquetteClimat { get; set; }
        public DPETransim EtiquetteEnergie { get; set; }
        public OffreType TypeOffre { get; set; }
        /// <summary>
        /// Written as an attribute of the property element only while modeSpecified is true,
        /// whatever the value holds.
        /// </summary>
        [XmlAttribute]
        public string mode { get; set; }
        [XmlIgnore]
        public bool modeSpecified { get; set; }
        public SelecteurDetailBien Details { get; set; }
        public Copro_Type Copropriete { get; set; }
        /// <summary>
        /// Gives a Clients wrapper whose children are named Client; Acquereurs uses the same item
        /// name inside its own wrapper, so only the wrapper tells owners from buyers.
        /// </summary>
        [XmlArrayItem("Client")]
        public ClientType[] Clients { get; set; }
        [XmlArrayItem("Client")]
        public ClientType[] Acquereurs { get; set; }
    }

    [Serializable]
    public class Copro_Type
    {
        public BoolFr copro { get; set; }
        [XmlElement("lot")]
        public Lot_Type[] lot { get; set; }
    }

    [Serializable]
    public class Lot_Type
    {
        public string numero { get; set; }
        public string nature { get; set; }
        public BoolFr principal { get; set; }
    }

    [Serializable]
    public class ClientType
    {
        public string ID { get; set; }
        public string numerounique { get; set; }
        public string refinterne { get; set; }
        public string exchangeid { get; set; }
        public string typeclient { get; set; }
        public string qualite { get; set; }
        public string nom { get; set; }
        public string prenom1 { get; set; }
        public string prenoms { get; set; }
        public string profession { get; set; }
        public string adresse { get; set; }
        public string adresse2 { get; set; }
        public string cp { get; set; }
        public string ville { get; set; }
        public string pays { get; set; }
        public string teldom { get; set; }
        public string telprof { get; set; }
        public string telport { get; set; }
        public string fax { get; set; }
        public string email { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// An attribute here but a child element in Lot_Type; it is left out of the XML while
        /// principalSpecified is false.
        /// </summary>
        [XmlAttribute]
        public BoolFr principal { get; set; }
        [XmlIgnore]
        public bool principalSpecified { get; set; }
    }
}
