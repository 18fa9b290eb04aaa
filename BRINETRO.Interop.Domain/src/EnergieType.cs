namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    using System.Xml;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class EnergieType {
        
        /// <remarks/>
        public virtual EnumTypeEnergie type { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renouvelable")]
        public virtual System.Collections.Generic.List<EnumEquipementEnergie> renouvelable { get; set; }
        
        /// <remarks/>
        public virtual EnumTypeVitrageCode vitrage { get; set; }
        
        /// <remarks/>
        public virtual EnumTypeMateriaux materiauxGrosOeuvre { get; set; }
        
        /// <remarks/>
        public virtual EnumEtiquetteEnergie etiquetteEnergie { get; set; }
        
        /// <remarks/>
        public virtual EnumEtiquetteClimat etiquetteClimat { get; set; }
        
        /// <remarks/>
        public virtual EnumLabelPerfEner labelPerfEner { get; set; }
        
        /// <remarks/>
        public virtual EnergieType Clone() {
            return ((EnergieType)(this.MemberwiseClone()));
        }
    }
}
