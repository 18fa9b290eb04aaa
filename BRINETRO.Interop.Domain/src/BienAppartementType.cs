namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    using System.Xml;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class BienAppartementType {
        
        /// <remarks/>
        public virtual EnumUsageLogementAppartement usage { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public virtual string surfaceHabitable { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public virtual string pieces { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public virtual string WC { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public virtual string sallesdeBains { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public virtual string parkings { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon cellier { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon grenier { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon balcon { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon terrasse { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon jardin { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon piscine { get; set; }
        
        /// <remarks/>
        public virtual HistoriqueConstructionType historiqueConstruction { get; set; }
        
        /// <remarks/>
        public virtual EnumTypeEtat etat { get; set; }
        
        /// <remarks/>
        public virtual EnergieType energie { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon labelBBC { get; set; }
        
        /// <remarks/>
        public virtual EnumTypeAppartement type { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public virtual string chambresService { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public virtual string caves { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon chauffageCentral { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon ascenseur { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon loggia { get; set; }
        
        /// <remarks/>
        public virtual EnumTypeOrientation orientation { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(2000, MinimumLength=1)]
        public virtual string descriptionTravauxImportant { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon modificationUsage { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon lotModifie { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon autorisationModifications { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace="http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        
        /// <remarks/>
        public virtual BienAppartementType Clone() {
            return ((BienAppartementType)(this.MemberwiseClone()));
        }
    }
}
