namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonneMoraleTypeRepresentants {
        private System.Collections.Generic.List<object> itemsField;

        [System.Xml.Serialization.XmlElementAttribute("representantContact", typeof(ContactType))]
        [System.Xml.Serialization.XmlElementAttribute("representantPersonne", typeof(ElementReferenceType))]
        public virtual System.Collections.Generic.List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
      
        public virtual PersonneMoraleTypeRepresentants Clone()
        {
            return ((PersonneMoraleTypeRepresentants)(this.MemberwiseClone()));
        }
}
}
