namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Texte-Inscription", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Texte-Inscription", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class TexteInscription : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private PartieNormaliseeInscription partienormaliseeField;
        
        private Image imagesceauField;
        
        private Image imagesignatureField;
        
        private SignatureType signatureField;
        
        private string idField;
        
        /// <remarks/>
        public Presentation presentation {
            get {
                return this.presentationField;
            }
            set {
                this.presentationField = value;
                this.OnPropertyChanged("presentation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee")]
        public PartieNormaliseeInscription partienormalisee {
            get {
                return this.partienormaliseeField;
            }
            set {
                this.partienormaliseeField = value;
                this.OnPropertyChanged("partienormalisee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("image-sceau")]
        public Image imagesceau {
            get {
                return this.imagesceauField;
            }
            set {
                this.imagesceauField = value;
                this.OnPropertyChanged("imagesceau");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("image-signature")]
        public Image imagesignature {
            get {
                return this.imagesignatureField;
            }
            set {
                this.imagesignatureField = value;
                this.OnPropertyChanged("imagesignature");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                this.OnPropertyChanged("Signature");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.OnPropertyChanged("Id");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Partie-Normalisee-Inscription", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Partie-Normalisee-Inscription", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class PartieNormaliseeInscription : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] objetinscriptionField;

        private Paragraphe[] domicileeluField;

        private Paragraphe[] titrecreancierField;

        private Paragraphe[] creancierField;

        private Paragraphe[] proprietairegreveField;

        private Paragraphe[] immeublegreveField;

        private Paragraphe[] effetrelatifField;

        private Paragraphe[] creancegarantieField;

        private Paragraphe[] dispositionsparticulieresrenvoisField;
        
        private Paragraphe[] certificationsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("objet-inscription")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] objetinscription {
            get {
                return this.objetinscriptionField;
            }
            set {
                this.objetinscriptionField = value;
                this.OnPropertyChanged("objetinscription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("domicile-elu")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] domicileelu {
            get {
                return this.domicileeluField;
            }
            set {
                this.domicileeluField = value;
                this.OnPropertyChanged("domicileelu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("titre-creancier")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] titrecreancier {
            get {
                return this.titrecreancierField;
            }
            set {
                this.titrecreancierField = value;
                this.OnPropertyChanged("titrecreancier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] creancier {
            get {
                return this.creancierField;
            }
            set {
                this.creancierField = value;
                this.OnPropertyChanged("creancier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("proprietaire-greve")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] proprietairegreve {
            get {
                return this.proprietairegreveField;
            }
            set {
                this.proprietairegreveField = value;
                this.OnPropertyChanged("proprietairegreve");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("immeuble-greve")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] immeublegreve {
            get {
                return this.immeublegreveField;
            }
            set {
                this.immeublegreveField = value;
                this.OnPropertyChanged("immeublegreve");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("effet-relatif")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] effetrelatif {
            get {
                return this.effetrelatifField;
            }
            set {
                this.effetrelatifField = value;
                this.OnPropertyChanged("effetrelatif");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("creance-garantie")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] creancegarantie {
            get {
                return this.creancegarantieField;
            }
            set {
                this.creancegarantieField = value;
                this.OnPropertyChanged("creancegarantie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("dispositions-particulieres-renvois")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] dispositionsparticulieresrenvois {
            get {
                return this.dispositionsparticulieresrenvoisField;
            }
            set {
                this.dispositionsparticulieresrenvoisField = value;
                this.OnPropertyChanged("dispositionsparticulieresrenvois");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certifications {
            get {
                return this.certificationsField;
            }
            set {
                this.certificationsField = value;
                this.OnPropertyChanged("certifications");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Radiation", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public class Radiation_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Depot_Radiation_Type depotField;
        
        private Formalite_Radiation_Type formaliteField;
        
        /// <remarks/>
        public Depot_Radiation_Type depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
                this.OnPropertyChanged("depot");
            }
        }
        
        /// <remarks/>
        public Formalite_Radiation_Type formalite {
            get {
                return this.formaliteField;
            }
            set {
                this.formaliteField = value;
                this.OnPropertyChanged("formalite");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class Depot_Radiation_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Action_CH_Type actionCHField;
        
        private Enum_Nature_Formalite_Radiation natureformaliteField;
        
        private System.DateTime dateacteField;
        
        private System.DateTime[] dateactenField;
        
        private System.DateTime dateinscriptioninitialeField;
        
        private bool chargesField;
        
        private Refus_Type refusField;
        
        private string domicileeluField;
        
        private Disposant_Beneficiaire_Type personnesField;
        
        /// <remarks/>
        public Action_CH_Type actionCH {
            get {
                return this.actionCHField;
            }
            set {
                this.actionCHField = value;
                this.OnPropertyChanged("actionCH");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
        public Enum_Nature_Formalite_Radiation natureformalite {
            get {
                return this.natureformaliteField;
            }
            set {
                this.natureformaliteField = value;
                this.OnPropertyChanged("natureformalite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-acte", DataType="date")]
        public System.DateTime dateacte {
            get {
                return this.dateacteField;
            }
            set {
                this.dateacteField = value;
                this.OnPropertyChanged("dateacte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-acte-n", DataType="date")]
        public System.DateTime[] dateacten {
            get {
                return this.dateactenField;
            }
            set {
                this.dateactenField = value;
                this.OnPropertyChanged("dateacten");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-inscription-initiale", DataType="date")]
        public System.DateTime dateinscriptioninitiale {
            get {
                return this.dateinscriptioninitialeField;
            }
            set {
                this.dateinscriptioninitialeField = value;
                this.OnPropertyChanged("dateinscriptioninitiale");
            }
        }
        
        /// <remarks/>
        public bool charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
                this.OnPropertyChanged("charges");
            }
        }
        
        /// <remarks/>
        public Refus_Type refus {
            get {
                return this.refusField;
            }
            set {
                this.refusField = value;
                this.OnPropertyChanged("refus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("domicile-elu")]
        public string domicileelu {
            get {
                return this.domicileeluField;
            }
            set {
                this.domicileeluField = value;
                this.OnPropertyChanged("domicileelu");
            }
        }
        
        /// <remarks/>
        public Disposant_Beneficiaire_Type personnes {
            get {
                return this.personnesField;
            }
            set {
                this.personnesField = value;
                this.OnPropertyChanged("personnes");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class Formalite_Radiation_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private Formalite_Type inscriptioninitialeField;
        
        private Formalite_Renouv_Type[] renouvellementinscriptionField;
        
        private Formalite_Radiation_TypeAvenantinscription[] avenantinscriptionField;
        
        private Droits_Type[] droitsField;
        
        private PartiesInscription[] partiesField;
        
        private Immeuble_Type[] immeublegreveField;
        
        private TexteRadiation texteradiationField;
        
        /// <remarks/>
        public Redacteur_Type redacteur {
            get {
                return this.redacteurField;
            }
            set {
                this.redacteurField = value;
                this.OnPropertyChanged("redacteur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inscription-initiale")]
        public Formalite_Type inscriptioninitiale {
            get {
                return this.inscriptioninitialeField;
            }
            set {
                this.inscriptioninitialeField = value;
                this.OnPropertyChanged("inscriptioninitiale");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renouvellement-inscription")]
        public Formalite_Renouv_Type[] renouvellementinscription {
            get {
                return this.renouvellementinscriptionField;
            }
            set {
                this.renouvellementinscriptionField = value;
                this.OnPropertyChanged("renouvellementinscription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("avenant-inscription")]
        public Formalite_Radiation_TypeAvenantinscription[] avenantinscription {
            get {
                return this.avenantinscriptionField;
            }
            set {
                this.avenantinscriptionField = value;
                this.OnPropertyChanged("avenantinscription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("droits")]
        public Droits_Type[] droits {
            get {
                return this.droitsField;
            }
            set {
                this.droitsField = value;
                this.OnPropertyChanged("droits");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parties")]
        public PartiesInscription[] parties {
            get {
                return this.partiesField;
            }
            set {
                this.partiesField = value;
                this.OnPropertyChanged("parties");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("immeuble-greve")]
        public Immeuble_Type[] immeublegreve {
            get {
                return this.immeublegreveField;
            }
            set {
                this.immeublegreveField = value;
                this.OnPropertyChanged("immeublegreve");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("texte-radiation")]
        public TexteRadiation texteradiation {
            get {
                return this.texteradiationField;
            }
            set {
                this.texteradiationField = value;
                this.OnPropertyChanged("texteradiation");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public class Formalite_Radiation_TypeAvenantinscription : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codechdepotField;
        
        private Ref_Type1_Type referenceavenantinscriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code-ch-depot")]
        public string codechdepot {
            get {
                return this.codechdepotField;
            }
            set {
                this.codechdepotField = value;
                this.OnPropertyChanged("codechdepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-avenant-inscription")]
        public Ref_Type1_Type referenceavenantinscription {
            get {
                return this.referenceavenantinscriptionField;
            }
            set {
                this.referenceavenantinscriptionField = value;
                this.OnPropertyChanged("referenceavenantinscription");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Texte-Radiation", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Texte-Radiation", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class TexteRadiation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private PartieNormaliseeRadiation partienormaliseeField;
        
        private Image imagesceauField;
        
        private Image imagesignatureField;
        
        private SignatureType signatureField;
        
        private string idField;
        
        /// <remarks/>
        public Presentation presentation {
            get {
                return this.presentationField;
            }
            set {
                this.presentationField = value;
                this.OnPropertyChanged("presentation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee")]
        public PartieNormaliseeRadiation partienormalisee {
            get {
                return this.partienormaliseeField;
            }
            set {
                this.partienormaliseeField = value;
                this.OnPropertyChanged("partienormalisee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("image-sceau")]
        public Image imagesceau {
            get {
                return this.imagesceauField;
            }
            set {
                this.imagesceauField = value;
                this.OnPropertyChanged("imagesceau");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("image-signature")]
        public Image imagesignature {
            get {
                return this.imagesignatureField;
            }
            set {
                this.imagesignatureField = value;
                this.OnPropertyChanged("imagesignature");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                this.OnPropertyChanged("Signature");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.OnPropertyChanged("Id");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Partie-Normalisee-Radiation", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Partie-Normalisee-Radiation", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class PartieNormaliseeRadiation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] dateredacteurField;
        
        private Paragraphe[] comparantchainepouvoirsField;
        
        private Paragraphe[] indicationsprealablesmainleveeField;
        
        private Paragraphe[] mainleveeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("date-redacteur")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] dateredacteur {
            get {
                return this.dateredacteurField;
            }
            set {
                this.dateredacteurField = value;
                this.OnPropertyChanged("dateredacteur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("comparant-chaine-pouvoirs")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] comparantchainepouvoirs {
            get {
                return this.comparantchainepouvoirsField;
            }
            set {
                this.comparantchainepouvoirsField = value;
                this.OnPropertyChanged("comparantchainepouvoirs");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("indications-prealables-mainlevee")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] indicationsprealablesmainlevee {
            get {
                return this.indicationsprealablesmainleveeField;
            }
            set {
                this.indicationsprealablesmainleveeField = value;
                this.OnPropertyChanged("indicationsprealablesmainlevee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] mainlevee {
            get {
                return this.mainleveeField;
            }
            set {
                this.mainleveeField = value;
                this.OnPropertyChanged("mainlevee");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Radiation-Simplifiee", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public class RadiationSimplifiee : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Depot_Radiation_Simplifiee_Type depotField;
        
        private Formalite_Radiation_Simplifiee_Type formaliteField;
        
        /// <remarks/>
        public Depot_Radiation_Simplifiee_Type depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
                this.OnPropertyChanged("depot");
            }
        }
        
        /// <remarks/>
        public Formalite_Radiation_Simplifiee_Type formalite {
            get {
                return this.formaliteField;
            }
            set {
                this.formaliteField = value;
                this.OnPropertyChanged("formalite");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class Depot_Radiation_Simplifiee_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Action_CH_Type actionCHField;
        
        private Enum_Nature_Formalite_Radiation_Simplifiee natureformaliteField;
        
        private System.DateTime dateacteField;
        
        private System.DateTime[] dateactenField;
        
        private Refus_Type refusField;
        
        /// <remarks/>
        public Action_CH_Type actionCH {
            get {
                return this.actionCHField;
            }
            set {
                this.actionCHField = value;
                this.OnPropertyChanged("actionCH");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
        public Enum_Nature_Formalite_Radiation_Simplifiee natureformalite {
            get {
                return this.natureformaliteField;
            }
            set {
                this.natureformaliteField = value;
                this.OnPropertyChanged("natureformalite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-acte", DataType="date")]
        public System.DateTime dateacte {
            get {
                return this.dateacteField;
            }
            set {
                this.dateacteField = value;
                this.OnPropertyChanged("dateacte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-acte-n", DataType="date")]
        public System.DateTime[] dateacten {
            get {
                return this.dateactenField;
            }
            set {
                this.dateactenField = value;
                this.OnPropertyChanged("dateacten");
            }
        }
        
        /// <remarks/>
        public Refus_Type refus {
            get {
                return this.refusField;
            }
            set {
                this.refusField = value;
                this.OnPropertyChanged("refus");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class Formalite_Radiation_Simplifiee_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private string nombresuretesradieesField;
        
        private Formalite_Radiation_Simplifiee_TypeSuretesradiees[] suretesradieesField;
        
        private TexteRadiationSimplifiee texteradiationsimplifieeField;
        
        /// <remarks/>
        public Redacteur_Type redacteur {
            get {
                return this.redacteurField;
            }
            set {
                this.redacteurField = value;
                this.OnPropertyChanged("redacteur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nombre-suretes-radiees", DataType="nonNegativeInteger")]
        public string nombresuretesradiees {
            get {
                return this.nombresuretesradieesField;
            }
            set {
                this.nombresuretesradieesField = value;
                this.OnPropertyChanged("nombresuretesradiees");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("suretes-radiees")]
        public Formalite_Radiation_Simplifiee_TypeSuretesradiees[] suretesradiees {
            get {
                return this.suretesradieesField;
            }
            set {
                this.suretesradieesField = value;
                this.OnPropertyChanged("suretesradiees");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("texte-radiation-simplifiee")]
        public TexteRadiationSimplifiee texteradiationsimplifiee {
            get {
                return this.texteradiationsimplifieeField;
            }
            set {
                this.texteradiationsimplifieeField = value;
                this.OnPropertyChanged("texteradiationsimplifiee");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public class Formalite_Radiation_Simplifiee_TypeSuretesradiees : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InscriptionInitialeetDate inscriptioninitialeField;
        
        private Droits_Type[] droitsField;
        
        private Immeuble_Type[] immeublegreveField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inscription-initiale")]
        public InscriptionInitialeetDate inscriptioninitiale {
            get {
                return this.inscriptioninitialeField;
            }
            set {
                this.inscriptioninitialeField = value;
                this.OnPropertyChanged("inscriptioninitiale");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("droits")]
        public Droits_Type[] droits {
            get {
                return this.droitsField;
            }
            set {
                this.droitsField = value;
                this.OnPropertyChanged("droits");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("immeuble-greve")]
        public Immeuble_Type[] immeublegreve {
            get {
                return this.immeublegreveField;
            }
            set {
                this.immeublegreveField = value;
                this.OnPropertyChanged("immeublegreve");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Inscription-Initiale-et-Date", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Inscription-Initiale-et-Date", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class InscriptionInitialeetDate : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codechdepotField;
        
        private System.DateTime dateinscriptioninitialeField;
        
        private ReferenceFormaliteType1ou2 referenceinscriptioninitialeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code-ch-depot")]
        public string codechdepot {
            get {
                return this.codechdepotField;
            }
            set {
                this.codechdepotField = value;
                this.OnPropertyChanged("codechdepot");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-inscription-initiale", DataType="date")]
        public System.DateTime dateinscriptioninitiale {
            get {
                return this.dateinscriptioninitialeField;
            }
            set {
                this.dateinscriptioninitialeField = value;
                this.OnPropertyChanged("dateinscriptioninitiale");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-inscription-initiale")]
        public ReferenceFormaliteType1ou2 referenceinscriptioninitiale {
            get {
                return this.referenceinscriptioninitialeField;
            }
            set {
                this.referenceinscriptioninitialeField = value;
                this.OnPropertyChanged("referenceinscriptioninitiale");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler Handler = this.PropertyChanged;
            if (Handler != null) {
                Handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}
