using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;

namespace VelveRel.Inot.Domain.File.BoFolder
{
    [DebuggerStepThrough]
    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class EvenementElement
    {
        private List<Variable> variables;

        [XmlElementAttribute("Var")]
        public List<Variable> Vars
        {
            get
            {
                return this.variables;
            }
            set
            {
                this.variables = value;
            }
        }

    }
}
