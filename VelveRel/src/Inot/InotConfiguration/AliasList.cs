using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelveRel.Inot.Configuration
{
    /// <summary>
    /// The office's Alias.xml: &lt;AliasList&gt;&lt;Alias Key="Documents" Value="\\server\Documents" /&gt;...&lt;/AliasList&gt;,
    /// read by AliasService when the aliases are not in the database.
    /// </summary>
    [Serializable]
    [XmlRoot("AliasList")]
    public class AliasList
    {
        [XmlElement("Alias")]
        public List<AliasItem> Items { get; set; } = new List<AliasItem>();
    }

    /// <summary>
    /// An alias: a key (Documents, Scan, GEDFolderAttachments...) and the path it stands for.
    /// </summary>
    [Serializable]
    public class AliasItem
    {
        [XmlAttribute("Key")]
        public string Key { get; set; }

        [XmlAttribute("Value")]
        public string Value { get; set; }
    }
}
