namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonneMoraleTypeStatuts {
        private DateAvecPrecisionType dateDepotField;
        private string lieuDepotField;
        private DateAvecPrecisionType datePublicationJOField;
        private DateAvecPrecisionType dateRUPField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual DateAvecPrecisionType dateDepot {
            get {
                return this.dateDepotField;
            }
            set {
                this.dateDepotField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200, MinimumLength=1)]
        public virtual string lieuDepot {
            get {
                return this.lieuDepotField;
            }
            set {
                this.lieuDepotField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual DateAvecPrecisionType datePublicationJO {
            get {
                return this.datePublicationJOField;
            }
            set {
                this.datePublicationJOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual DateAvecPrecisionType dateRUP {
            get {
                return this.dateRUPField;
            }
            set {
                this.dateRUPField = value;
            }
        }
      
        public virtual PersonneMoraleTypeStatuts Clone()
        {
            return ((PersonneMoraleTypeStatuts)(this.MemberwiseClone()));
        }
}
}
