namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    using System.Xml;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class BienImmeubleEntierType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumTypeUsageImmeuble> usage { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string surfaceTotale { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string surfaceBaties { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumTypeEtatFuturAchevement> typeEFA { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string batiments { get; set; }
        
        /// <remarks/>
        public virtual NiveauBatimentType niveauxBatimentPrincipal { get; set; }
        
        /// <remarks/>
        public virtual NiveauBatimentType niveauxBatimentSecondaire { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string logements { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string locauxActivite { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string parkings { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> ascenseur { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> aireStationnement { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> chauffageCentral { get; set; }
        
        /// <remarks/>
        public virtual HistoriqueConstructionType historiqueConstruction { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace="http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        
        /// <remarks/>
        public virtual BienImmeubleEntierType Clone() {
            return ((BienImmeubleEntierType)(this.MemberwiseClone()));
        }
    }
}
