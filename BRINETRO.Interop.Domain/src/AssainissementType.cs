namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class AssainissementType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tout-a-l-egoutRaccorde")]
        public virtual EnumOuiNon toutalegoutRaccorde { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tout-a-l-egoutConnecte")]
        public virtual EnumOuiNon toutalegoutConnecte { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tout-a-l-egoutTaxeAcquittee")]
        public virtual EnumOuiNon toutalegoutTaxeAcquittee { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tout-a-l-egoutBonEtat")]
        public virtual EnumOuiNon toutalegoutBonEtat { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon systemeIndividuel { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon separationEauxPluviales { get; set; }
        
        /// <remarks/>
        public virtual AssainissementType Clone() {
            return ((AssainissementType)(this.MemberwiseClone()));
        }
    }
}
