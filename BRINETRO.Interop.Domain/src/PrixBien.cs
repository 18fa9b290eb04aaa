#pragma warning disable 1591

namespace BRINETRO.Interop.Domain.norm02 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class PrixBienType {
        
        public virtual decimal prixEvaluation {
            get;
            set;
        }
        
        public virtual EnumTypeNegociation typeNegociation {
            get;
            set;
        }
        
        public virtual decimal valeurMeubles {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual PrixBienTypePrivationJouissance privationJouissance {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual PrixBienTypeCommissionNegociation commissionNegociation {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace="http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        public virtual string @ref {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string lot {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual PrixBienType Clone() {
            return ((PrixBienType)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class PrixBienTypePrivationJouissance {
        
        public virtual decimal montant {
            get;
            set;
        }
        
        public virtual EnumOuiNon montantInclusDansPrixHT {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual PrixBienTypePrivationJouissance Clone() {
            return ((PrixBienTypePrivationJouissance)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class PrixBienTypeCommissionNegociation {
        
        public virtual decimal montant {
            get;
            set;
        }
        
        public virtual EnumOuiNon montantInclusDansPrixHT {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual PrixBienTypeCommissionNegociation Clone() {
            return ((PrixBienTypeCommissionNegociation)(this.MemberwiseClone()));
        }
    }
}
#pragma warning restore 1591
