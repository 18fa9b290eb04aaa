namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    using System.Xml;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class BienViticoleType {
        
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
        public virtual System.Nullable<EnumTypeBienViticole> type { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> vignes { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string surfaceVignes { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cepage")]
        public virtual System.Collections.Generic.List<EnumTypeCepage> cepage { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string ageMoyenVignes { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> arrachageImminent { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> vinAOC { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("appelation", DataType="token", IsNullable=true)]
        [FicheType.ItemsStringLength(50, MinimumLength=1)]
        public virtual System.Collections.Generic.List<string> appelation { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> terresEnZoneAppelation { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> marque { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(100, MinimumLength=1)]
        public virtual string libelleMarque { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]+([.,][0-9]+)?")]
        public virtual System.Nullable<decimal> raisinRouge { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]+([.,][0-9]+)?")]
        public virtual System.Nullable<decimal> raisinBlanc { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> vinifieSurPropriete { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual System.Nullable<EnumOuiNon> terresAVignes { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", IsNullable=true)]
        public virtual string surfaceTerresAVignes { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace="http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        
        /// <remarks/>
        public virtual BienViticoleType Clone() {
            return ((BienViticoleType)(this.MemberwiseClone()));
        }
    }
}
