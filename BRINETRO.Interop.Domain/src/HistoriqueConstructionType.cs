namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    using System.Xml;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class HistoriqueConstructionType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public virtual string annee { get; set; }
        
        /// <remarks/>
        public virtual EnumCodeConstruction epoque { get; set; }
        
        /// <remarks/>
        public virtual HistoriqueConstructionType Clone() {
            return ((HistoriqueConstructionType)(this.MemberwiseClone()));
        }
    }
}
