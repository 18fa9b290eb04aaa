namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    using System.Xml;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class BienMaisonType {
        
        /// <remarks/>
        public virtual EnumUsageLogementMaison usage { get; set; }
        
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
        public virtual EnumTypeMaison type { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon metreParProfessionnel { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public virtual string batiments { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,3}([.,][0-9])?")]
        public virtual decimal niveaux { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon dependances { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon cave { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon sousSol { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon comble { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon anneauAmarrage { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon etang { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon tennis { get; set; }
        
        /// <remarks/>
        public virtual EnumTypeOrientation orientationPiecePrincipale { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon pvBornage { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon terrainBoise { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon presencePollution { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon zoneInondable { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("descriptionMurSeparatif", DataType="token")]
        [FicheType.ItemsStringLength(2000, MinimumLength=1)]
        public virtual System.Collections.Generic.List<string> descriptionMurSeparatif { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon terrainEnPente { get; set; }
        
        /// <remarks/>
        public virtual AssainissementType assainissement { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon cuveMazout { get; set; }
        
        /// <remarks/>
        public virtual EnumTypeGaz raccordementGaz { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon recuperateurEauPluie { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon reservoirEauPluie { get; set; }
        
        /// <remarks/>
        public virtual EnumOuiNon distributionEauPluie { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace="http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        
        /// <remarks/>
        public virtual BienMaisonType Clone() {
            return ((BienMaisonType)(this.MemberwiseClone()));
        }
    }
}
