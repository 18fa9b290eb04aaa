using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using VelveRel.Inot.Domain.Files.Immeubles;

namespace VelveRel.Inot.Domain.File.BoFolder
{
    [DebuggerStepThrough]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DesignerCategoryAttribute("code")]
    public class BienElement
    {
        private List<Variable> vars;
        private Immeuble immeuble;
        private string isSyncWithServerData;

        [XmlElement(ElementName = "Var")]
        public List<Variable> Vars
        {
            get
            {
                return this.vars;
            }
            set
            {
                this.vars = value;
            }
        }        
        
        [XmlElement("immeuble")]
        public Immeuble Immeuble
        {
            get
            {
                return this.immeuble;
            }
            set
            {
                this.immeuble = value;
            }
        }

        [XmlAttributeAttribute(AttributeName = "BUILDING_IS_SYNC_WITH_SERVER")]
        public string IsSyncWithServerData
        {
            get
            {
                return this.isSyncWithServerData;
            }
            set
            {
                this.isSyncWithServerData = value;
            }
        }
    }
}
