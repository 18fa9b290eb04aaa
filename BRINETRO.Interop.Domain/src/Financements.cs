#pragma warning disable 1591

namespace BRINETRO.Interop.Domain.norm02 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class FinancementsType {
        
        [System.Xml.Serialization.XmlElementAttribute("financement")]
        public virtual System.Collections.Generic.List<FinancementType> financement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quote-partPersonne")]
        public virtual System.Collections.Generic.List<FinancementsTypeQuotepartPersonne> quotepartPersonne {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual FinancementsType Clone() {
            return ((FinancementsType)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class FinancementsTypeQuotepartPersonne {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        public virtual string @ref {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public virtual decimal Value {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual FinancementsTypeQuotepartPersonne Clone() {
            return ((FinancementsTypeQuotepartPersonne)(this.MemberwiseClone()));
        }
    }
}
#pragma warning restore 1591
