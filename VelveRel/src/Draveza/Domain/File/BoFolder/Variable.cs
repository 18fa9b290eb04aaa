using System;
using System.Xml.Serialization;

namespace VelveRel.Draveza.Domain.File.BoFolder
{
    /// <summary>
    /// A variable of a BO folder file: &lt;Var name="..."&gt;value&lt;/Var&gt;.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Variable
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// An element of a BO folder file that holds only its text.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ValueElement
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// A document of a BO folder file (&lt;Doc&gt;), described by its variables.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DocumentElement
    {
        [XmlElement("Var")]
        public System.Collections.Generic.List<Variable> Vars { get; set; }
    }

    /// <summary>
    /// A person of a BO folder file (&lt;Person&gt;), described by its variables.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class PersonneElement
    {
        [XmlElement("Var")]
        public System.Collections.Generic.List<Variable> Vars { get; set; }
    }
}
