using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace VelveRel.Inot.Domain.File.BoFolder
{
    [DebuggerStepThrough]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DesignerCategoryAttribute("code")]
    public class Customer
    {
        private string nom;
        private string annee;
        private Folder folder;

        [XmlElementAttribute("Nom")]
        public ValueElement Nom
        {
            get { return new ValueElement { Value = nom }; }
            set { nom = value?.Value; }
        }

        [XmlElementAttribute("Annee")]
        public ValueElement Annee
        {
            get { return new ValueElement { Value = annee }; }
            set { annee = value?.Value; }
        }

        [XmlElementAttribute("Folder")]
        public Folder Folder
        {
            get
            {
                return this.folder;
            }
            set
            {
                this.folder = value;
            }
        }
    }
}
