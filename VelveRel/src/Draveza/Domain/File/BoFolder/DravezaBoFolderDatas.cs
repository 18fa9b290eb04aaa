using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;

namespace VelveRel.Draveza.Domain.File.BoFolder
{
    [DebuggerStepThrough]
    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DravezaBoFolderDatas
    {
        private Customer customer;

        [XmlElement(ElementName = "Customer")]
        public Customer Customer
        {
            get
            {
                return this.customer;
            }
            set
            {
                this.customer = value;
            }
        }
    }
}
