namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    using System.Xml;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class BienAgricoleType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> batimentUsageHabitation { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> batimentUsageExploitation { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string surfaceBatie { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> terresAgricoles { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string surfaceTerresAgricoles { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> bois { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string surfaceTerreBoisee { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumTypeBienAgricole> type { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(100, MinimumLength=1)]
        public virtual string batimentSpecialise { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeTerres")]
        public virtual System.Collections.Generic.List<EnumTypeTerres> typeTerres { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumTypeDroitProduire> droitProduire { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeBois")]
        public virtual System.Collections.Generic.List<EnumTypeBois> typeBois { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace="http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        
        /// <remarks/>
        public virtual BienAgricoleType Clone() {
            return ((BienAgricoleType)(this.MemberwiseClone()));
        }
    }
}
