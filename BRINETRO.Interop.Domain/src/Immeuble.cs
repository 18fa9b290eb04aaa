#pragma warning disable 1591

namespace BRINETRO.Interop.Domain.norm02 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class ImmeubleType : FicheType {
        
        public virtual LocalisationType localisation {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual CoproprieteType copropriete {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual LotissementType lotissement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lot", IsNullable=true)]
        public virtual System.Collections.Generic.List<LotType> lot {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("document", IsNullable=true)]
        public virtual System.Collections.Generic.List<DocumentSimpleType> document {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("documentActe", IsNullable=true)]
        public virtual System.Collections.Generic.List<DocumentActeType> documentActe {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("donneeComplementaire")]
        public virtual System.Collections.Generic.List<DonneeComplementaireType> donneeComplementaire {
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
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual ImmeubleType Clone() {
            ImmeubleType clone = ((ImmeubleType)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class LocalisationType {
        
        public virtual AdresseType adresse {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cadastre")]
        public virtual System.Collections.Generic.List<CadastreType> cadastre {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("volume")]
        public virtual System.Collections.Generic.List<VolumeType> volume {
            get;
            set;
        }
        
        public virtual AssiseType assise {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual LocalisationType Clone() {
            LocalisationType clone = ((LocalisationType)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class CadastreType {
        
        [System.Xml.Serialization.XmlElementAttribute("codeCommuneInsee")]
        [System.Xml.Serialization.XmlElementAttribute("codeCommuneTopad")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public virtual string[] Items {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual ItemsChoiceType1[] ItemsElementName {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public virtual string localite {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(32, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public virtual string quartier {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{3}")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public virtual string prefixeSection {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(2, MinimumLength=1)]
        public virtual string section {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("([0-9]|/)+")]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(9)]
        public virtual string numeroPlan {
            get;
            set;
        }
        
        public virtual CadastreTypeSurfaceSection surfaceSection {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(300, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public virtual string refCadastraleAdresseCadastreNonRenove {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string id {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual CadastreType Clone() {
            CadastreType clone = ((CadastreType)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class CadastreTypeSurfaceSection {
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{7}")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public virtual string ha {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{2}")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public virtual string ares {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{2}")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public virtual string ca {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual CadastreTypeSurfaceSection Clone() {
            return ((CadastreTypeSurfaceSection)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class VolumeType {
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(7, MinimumLength=1)]
        public virtual string numero {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cadastre")]
        public virtual System.Collections.Generic.List<ElementReferenceType> cadastre {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string id {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual VolumeType Clone() {
            VolumeType clone = ((VolumeType)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class AssiseType {
        
        [System.Xml.Serialization.XmlElementAttribute("cadastre")]
        public virtual System.Collections.Generic.List<ElementReferenceType> cadastre {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("volume")]
        public virtual System.Collections.Generic.List<ElementReferenceType> volume {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual AssiseType Clone() {
            AssiseType clone = ((AssiseType)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class CoproprieteType {
        
        public virtual EnumOuiNon existenceReglement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual CoproprieteTypeSyndic syndic {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual CoproprieteTypeAssociationSyndicale associationSyndicale {
            get;
            set;
        }
        
        public virtual CoproprieteTypeAssurance assurance {
            get;
            set;
        }
        
        [FicheType.ItemsStringLength(2000, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute("servitude", DataType="token")]
        public virtual System.Collections.Generic.List<string> servitude {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("documentActe")]
        public virtual System.Collections.Generic.List<DocumentActeType> documentActe {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("document")]
        public virtual System.Collections.Generic.List<DocumentSimpleType> document {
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
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual CoproprieteType Clone() {
            CoproprieteType clone = ((CoproprieteType)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class CoproprieteTypeSyndic {
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public virtual string nom {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("contact")]
        public virtual System.Collections.Generic.List<ContactType> contact {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual CoproprieteTypeSyndic Clone() {
            CoproprieteTypeSyndic clone = ((CoproprieteTypeSyndic)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class CoproprieteTypeAssociationSyndicale {
        
        public virtual ContactType contact {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual CoproprieteTypeAssociationSyndicale Clone() {
            CoproprieteTypeAssociationSyndicale clone = ((CoproprieteTypeAssociationSyndicale)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class CoproprieteTypeAssurance {
        
        public virtual ContactType assureur {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public virtual string police {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual CoproprieteTypeAssurance Clone() {
            return ((CoproprieteTypeAssurance)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class LotissementType {
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(7, MinimumLength=1)]
        public virtual string numeroLot {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("reglement", IsNullable=true)]
        public virtual System.Collections.Generic.List<LotissementTypeReglement> reglement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cahierDesCharges", IsNullable=true)]
        public virtual System.Collections.Generic.List<LotissementTypeCahierDesCharges> cahierDesCharges {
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
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual LotissementType Clone() {
            return ((LotissementType)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class LotissementTypeReglement {
        
        public virtual DateAvecPrecisionType date {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual DateAvecPrecisionType dateExpiration {
            get;
            set;
        }
        
        public virtual DocumentSimpleType document {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual LotissementTypeReglement Clone() {
            return ((LotissementTypeReglement)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class LotissementTypeCahierDesCharges {
        
        public virtual DateAvecPrecisionType date {
            get;
            set;
        }
        
        public virtual DocumentSimpleType document {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual LotissementTypeCahierDesCharges Clone() {
            return ((LotissementTypeCahierDesCharges)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class LotType {
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(2000, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public virtual string description {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(7, MinimumLength=0)]
        public virtual string numero {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual AssiseType assise {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual LotTypeSituation situation {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("quote-part", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("quotes-parts", IsNullable=true)]
        public virtual System.Collections.Generic.List<QuotepartType> quotesparts {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("appartement", typeof(BienAppartementType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("bienAgricole", typeof(BienAgricoleType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("bienViticole", typeof(BienViticoleType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("divers", typeof(BienDiversType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("garage", typeof(BienGarageType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("immeubleEntier", typeof(BienImmeubleEntierType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("localActivite", typeof(BienLocalActiviteType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("maison", typeof(BienMaisonType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("terrainNonAgricole", typeof(BienTerrainNonAgricoleType), IsNullable=true)]
        public virtual object Item {
            get;
            set;
        }
        
        [FicheType.ItemsStringLength(2000, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute("servitude", DataType="token", IsNullable=true)]
        public virtual System.Collections.Generic.List<string> servitude {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("document", IsNullable=true)]
        public virtual System.Collections.Generic.List<DocumentSimpleType> document {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("documentActe", IsNullable=true)]
        public virtual System.Collections.Generic.List<DocumentActeType> documentActe {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string commentaires {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("donneeComplementaire")]
        public virtual System.Collections.Generic.List<DonneeComplementaireType> donneeComplementaire {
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
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual LotType Clone() {
            LotType clone = ((LotType)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class LotTypeSituation {
        
        public virtual AdresseType adresse {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public virtual string batiment {
            get;
            set;
        }
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public virtual string entree {
            get;
            set;
        }
        
        [FicheType.ItemsStringLength(200, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute("etage", DataType="token")]
        public virtual System.Collections.Generic.List<string> etage {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual LotTypeSituation Clone() {
            LotTypeSituation clone = ((LotTypeSituation)(this.MemberwiseClone()));
            return clone;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Quote-partType", Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class QuotepartType {
        
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200, MinimumLength=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public virtual string nature {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public virtual string quantite {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public virtual string quantiteTotale {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual QuotepartType Clone() {
            return ((QuotepartType)(this.MemberwiseClone()));
        }
    }
}
#pragma warning restore 1591
