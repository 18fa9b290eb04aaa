using System;
using System.Collections.Generic;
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
    public class Common
    {
        private List<Variable> vars;

        [XmlElementAttribute("Var")]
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
    }
}
