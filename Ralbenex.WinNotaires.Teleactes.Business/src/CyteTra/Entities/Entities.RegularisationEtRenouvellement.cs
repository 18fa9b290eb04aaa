namespace CyteTra.Entities {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public partial class Partie_Normalisee_Regularisation_ACTR_TypePartienormalisee : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] dateredacteurField;
        
        private Paragraphe[] etatcivilpartiesField;
        
        private Paragraphe[] designationimmeubleField;
        
        private Paragraphe[] effetrelatifField;
        
        private Paragraphe[] autresoperationsapublierField;
        
        private Paragraphe[] chargesconditionsField;
        
        private Paragraphe[] proprieteentreejouissanceField;
        
        private Paragraphe[] prixmodalitespaiementField;
        
        private Paragraphe[] declfiscaleField;
        
        private Paragraphe[] projetliqdroitsField;
        
        private Paragraphe[] mentionclotureField;
        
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
        [System.Xml.Serialization.XmlArrayAttribute("etat-civil-parties")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] etatcivilparties {
            get {
                return this.etatcivilpartiesField;
            }
            set {
                this.etatcivilpartiesField = value;
                this.OnPropertyChanged("etatcivilparties");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("designation-immeuble")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] designationimmeuble {
            get {
                return this.designationimmeubleField;
            }
            set {
                this.designationimmeubleField = value;
                this.OnPropertyChanged("designationimmeuble");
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
        [System.Xml.Serialization.XmlArrayAttribute("autres-operations-a-publier")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] autresoperationsapublier {
            get {
                return this.autresoperationsapublierField;
            }
            set {
                this.autresoperationsapublierField = value;
                this.OnPropertyChanged("autresoperationsapublier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("charges-conditions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] chargesconditions {
            get {
                return this.chargesconditionsField;
            }
            set {
                this.chargesconditionsField = value;
                this.OnPropertyChanged("chargesconditions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("propriete-entree-jouissance")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] proprieteentreejouissance {
            get {
                return this.proprieteentreejouissanceField;
            }
            set {
                this.proprieteentreejouissanceField = value;
                this.OnPropertyChanged("proprieteentreejouissance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("prix-modalites-paiement")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] prixmodalitespaiement {
            get {
                return this.prixmodalitespaiementField;
            }
            set {
                this.prixmodalitespaiementField = value;
                this.OnPropertyChanged("prixmodalitespaiement");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("decl-fiscale")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] declfiscale {
            get {
                return this.declfiscaleField;
            }
            set {
                this.declfiscaleField = value;
                this.OnPropertyChanged("declfiscale");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("projet-liq-droits")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] projetliqdroits {
            get {
                return this.projetliqdroitsField;
            }
            set {
                this.projetliqdroitsField = value;
                this.OnPropertyChanged("projetliqdroits");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("mention-cloture")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] mentioncloture {
            get {
                return this.mentionclotureField;
            }
            set {
                this.mentionclotureField = value;
                this.OnPropertyChanged("mentioncloture");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public partial class Partie_Normalisee_Regularisation_ACTR_TypeDeuxiemepartie : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] certificatidentitepartiesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("certificat-identite-parties")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certificatidentiteparties {
            get {
                return this.certificatidentitepartiesField;
            }
            set {
                this.certificatidentitepartiesField = value;
                this.OnPropertyChanged("certificatidentiteparties");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Texte_Regularisation_ATTR_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private Partie_Normalisee_Regularisation_ATTR_Type partienormaliseeATTRField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee-ATTR")]
        public Partie_Normalisee_Regularisation_ATTR_Type partienormaliseeATTR {
            get {
                return this.partienormaliseeATTRField;
            }
            set {
                this.partienormaliseeATTRField = value;
                this.OnPropertyChanged("partienormaliseeATTR");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Partie_Normalisee_Regularisation_ATTR_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Partie_Normalisee_Regularisation_ATTR_TypePartienormalisee partienormaliseeField;
        
        private Paragraphe[] certificatconformiteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee")]
        public Partie_Normalisee_Regularisation_ATTR_TypePartienormalisee partienormalisee {
            get {
                return this.partienormaliseeField;
            }
            set {
                this.partienormaliseeField = value;
                this.OnPropertyChanged("partienormalisee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("certificat-conformite")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certificatconformite {
            get {
                return this.certificatconformiteField;
            }
            set {
                this.certificatconformiteField = value;
                this.OnPropertyChanged("certificatconformite");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public partial class Partie_Normalisee_Regularisation_ATTR_TypePartienormalisee : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] attestationrectificativeField;
        
        private Paragraphe[] rejetformaliteField;

        private Paragraphe[] rectificationsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("attestation-rectificative")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] attestationrectificative {
            get {
                return this.attestationrectificativeField;
            }
            set {
                this.attestationrectificativeField = value;
                this.OnPropertyChanged("attestationrectificative");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("rejet-formalite")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] rejetformalite {
            get {
                return this.rejetformaliteField;
            }
            set {
                this.rejetformaliteField = value;
                this.OnPropertyChanged("rejetformalite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] rectifications {
            get {
                return this.rectificationsField;
            }
            set {
                this.rectificationsField = value;
                this.OnPropertyChanged("rectifications");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Texte_Regularisation_BORR_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private Partie_Normalisee_Regularisation_BORR_Type partienormaliseeBORRField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee-BORR")]
        public Partie_Normalisee_Regularisation_BORR_Type partienormaliseeBORR {
            get {
                return this.partienormaliseeBORRField;
            }
            set {
                this.partienormaliseeBORRField = value;
                this.OnPropertyChanged("partienormaliseeBORR");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Partie_Normalisee_Regularisation_BORR_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Partie_Normalisee_Regularisation_BORR_TypePartienormalisee partienormaliseeField;
        
        private Paragraphe[] certificatconformiteField;
        
        private Paragraphe[] datesignatureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee")]
        public Partie_Normalisee_Regularisation_BORR_TypePartienormalisee partienormalisee {
            get {
                return this.partienormaliseeField;
            }
            set {
                this.partienormaliseeField = value;
                this.OnPropertyChanged("partienormalisee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("certificat-conformite")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certificatconformite {
            get {
                return this.certificatconformiteField;
            }
            set {
                this.certificatconformiteField = value;
                this.OnPropertyChanged("certificatconformite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("date-signature")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] datesignature {
            get {
                return this.datesignatureField;
            }
            set {
                this.datesignatureField = value;
                this.OnPropertyChanged("datesignature");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public partial class Partie_Normalisee_Regularisation_BORR_TypePartienormalisee : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] bordereaurectificatifField;
        
        private Paragraphe[] rejetformaliteField;

        private Paragraphe[] rectificationsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("bordereau-rectificatif")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] bordereaurectificatif {
            get {
                return this.bordereaurectificatifField;
            }
            set {
                this.bordereaurectificatifField = value;
                this.OnPropertyChanged("bordereaurectificatif");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("rejet-formalite")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] rejetformalite {
            get {
                return this.rejetformaliteField;
            }
            set {
                this.rejetformaliteField = value;
                this.OnPropertyChanged("rejetformalite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] rectifications {
            get {
                return this.rectificationsField;
            }
            set {
                this.rectificationsField = value;
                this.OnPropertyChanged("rectifications");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public partial class Renouvellement : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Depot_Renouvellement_Type depotField;
        
        private Formalite_Renouvellement_Type formaliteField;
        
        /// <remarks/>
        public Depot_Renouvellement_Type depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
                this.OnPropertyChanged("depot");
            }
        }
        
        /// <remarks/>
        public Formalite_Renouvellement_Type formalite {
            get {
                return this.formaliteField;
            }
            set {
                this.formaliteField = value;
                this.OnPropertyChanged("formalite");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Depot_Renouvellement_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Action_CH_Type actionCHField;
        
        private Enum_Nature_Formalite_Renouvellement natureformaliteField;
        
        private System.DateTime dateacteField;
        
        private System.DateTime[] dateactenField;
        
        private System.DateTime dateeffetField;
        
        private System.DateTime dateinscriptioninitialeField;
        
        private Refus_Type refusField;
        
        private string domicileeluField;
        
        private bool chargesField;
        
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
        public Enum_Nature_Formalite_Renouvellement natureformalite {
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
        [System.Xml.Serialization.XmlElementAttribute("date-effet", DataType="date")]
        public System.DateTime dateeffet {
            get {
                return this.dateeffetField;
            }
            set {
                this.dateeffetField = value;
                this.OnPropertyChanged("dateeffet");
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
        public Disposant_Beneficiaire_Type personnes {
            get {
                return this.personnesField;
            }
            set {
                this.personnesField = value;
                this.OnPropertyChanged("personnes");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Formalite_Renouvellement_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private Formalite_Type inscriptioninitialeField;
        
        private Formalite_Renouv_Type[] renouvellementinscriptionField;
        
        private PartiesInscription[] partiesField;
        
        private Immeuble_Type[] immeublegreveField;
        
        private Formalite_Renouvellement_TypeCreancegarantie creancegarantieField;
        
        private Droits_Type[] droitsField;
        
        private TexteRenouvellement texterenouvellementField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("creance-garantie")]
        public Formalite_Renouvellement_TypeCreancegarantie creancegarantie {
            get {
                return this.creancegarantieField;
            }
            set {
                this.creancegarantieField = value;
                this.OnPropertyChanged("creancegarantie");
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
        [System.Xml.Serialization.XmlElementAttribute("texte-renouvellement")]
        public TexteRenouvellement texterenouvellement {
            get {
                return this.texterenouvellementField;
            }
            set {
                this.texterenouvellementField = value;
                this.OnPropertyChanged("texterenouvellement");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public partial class Formalite_Renouvellement_TypeCreancegarantie : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nomsureteField;
        
        private decimal montantcapitalField;
        
        private bool montantcapitalFieldSpecified;
        
        private System.DateTime dateexigibiliteField;
        
        private bool dateexigibiliteFieldSpecified;
        
        private decimal tauxinteretField;
        
        private bool tauxinteretFieldSpecified;
        
        private decimal montantaccessoiresField;
        
        private bool montantaccessoiresFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nom-surete")]
        public string nomsurete {
            get {
                return this.nomsureteField;
            }
            set {
                this.nomsureteField = value;
                this.OnPropertyChanged("nomsurete");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("montant-capital")]
        public decimal montantcapital {
            get {
                return this.montantcapitalField;
            }
            set {
                this.montantcapitalField = value;
                this.OnPropertyChanged("montantcapital");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantcapitalSpecified {
            get {
                return this.montantcapitalFieldSpecified;
            }
            set {
                this.montantcapitalFieldSpecified = value;
                this.OnPropertyChanged("montantcapitalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-exigibilite", DataType="date")]
        public System.DateTime dateexigibilite {
            get {
                return this.dateexigibiliteField;
            }
            set {
                this.dateexigibiliteField = value;
                this.OnPropertyChanged("dateexigibilite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateexigibiliteSpecified {
            get {
                return this.dateexigibiliteFieldSpecified;
            }
            set {
                this.dateexigibiliteFieldSpecified = value;
                this.OnPropertyChanged("dateexigibiliteSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("taux-interet")]
        public decimal tauxinteret {
            get {
                return this.tauxinteretField;
            }
            set {
                this.tauxinteretField = value;
                this.OnPropertyChanged("tauxinteret");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxinteretSpecified {
            get {
                return this.tauxinteretFieldSpecified;
            }
            set {
                this.tauxinteretFieldSpecified = value;
                this.OnPropertyChanged("tauxinteretSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("montant-accessoires")]
        public decimal montantaccessoires {
            get {
                return this.montantaccessoiresField;
            }
            set {
                this.montantaccessoiresField = value;
                this.OnPropertyChanged("montantaccessoires");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantaccessoiresSpecified {
            get {
                return this.montantaccessoiresFieldSpecified;
            }
            set {
                this.montantaccessoiresFieldSpecified = value;
                this.OnPropertyChanged("montantaccessoiresSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}
