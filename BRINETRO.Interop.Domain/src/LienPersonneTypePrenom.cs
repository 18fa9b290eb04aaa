namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class LienPersonneTypePrenom {
        private string numeroField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public virtual string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="token")]
        public virtual string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
      
        public virtual LienPersonneTypePrenom Clone()
        {
            return ((LienPersonneTypePrenom)(this.MemberwiseClone()));
        }
}
}
