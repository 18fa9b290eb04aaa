using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Schema;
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
    public class Folder
    {
        private Common common;
        private List<DocumentElement> documents;
        private List<PersonneElement> personnes;
        private List<BienElement> biens;

        [XmlElement(ElementName = "Common")]
        public Common Common
        {
            get
            {
                return this.common;
            }
            set
            {
                this.common = value;
            }
        }

        [XmlArray(ElementName = "Documents")]
        [XmlArrayItem("Doc", typeof(DocumentElement), IsNullable = false)]
        public List<DocumentElement> Documents
        {

            get
            {
                return documents;
            }

            set
            {
                documents = value;
            }
        }

        [XmlElementAttribute("Person")]
        public List<PersonneElement> Personnes
        {
            get
            {
                return personnes;
            }
            set
            {
                personnes = value;
            }
        }

        [XmlElementAttribute("Bien")]
        public List<BienElement> Biens
        {
            get
            {
                return biens;
            }
            set
            {
                biens = value;
            }
        }
    }
}
