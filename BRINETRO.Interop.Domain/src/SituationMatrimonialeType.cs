namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class SituationMatrimonialeType {
        private DateAvecPrecisionType debutField;
        private DateAvecPrecisionType finField;
        private System.Collections.Generic.List<DocumentSimpleType> documentField;
        private System.Collections.Generic.List<DocumentActeType> documentActeField;
        private EnumSituationMatrimoniale typeField;

        public virtual DateAvecPrecisionType debut {
            get {
                return this.debutField;
            }
            set {
                this.debutField = value;
            }
        }

        public virtual DateAvecPrecisionType fin {
            get {
                return this.finField;
            }
            set {
                this.finField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("document")]
        public virtual System.Collections.Generic.List<DocumentSimpleType> document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("documentActe")]
        public virtual System.Collections.Generic.List<DocumentActeType> documentActe {
            get {
                return this.documentActeField;
            }
            set {
                this.documentActeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual EnumSituationMatrimoniale type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
      
        public virtual SituationMatrimonialeType Clone()
        {
            return ((SituationMatrimonialeType)(this.MemberwiseClone()));
        }
}
}
