namespace CyteTra.Entities {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TexteActeDeuxiemepartie : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] parField;
        
        private Paragraphe[] certificatidentitepartiesField;
        
        private Paragraphe[] par1Field;

        [System.Xml.Serialization.XmlElementAttribute("par", Order=0)]
        public Paragraphe[] par {
            get {
                return this.parField;
            }
            set {
                this.parField = value;
                OnPropertyChanged("par");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("certificat-identite-parties", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certificatidentiteparties {
            get {
                return this.certificatidentitepartiesField;
            }
            set {
                this.certificatidentitepartiesField = value;
                OnPropertyChanged("certificatidentiteparties");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("par", Order=2)]
        public Paragraphe[] par1 {
            get {
                return this.par1Field;
            }
            set {
                this.par1Field = value;
                OnPropertyChanged("par1");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Image : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mimeField;
        
        private byte[] valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string mime {
            get {
                return this.mimeField;
            }
            set {
                this.mimeField = value;
                OnPropertyChanged("mime");
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                OnPropertyChanged("Value");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Attestation-apres-deces", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Attestation_Apres_Deces_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Depot_Attestation_Apres_Deces_Type depotField;
        
        private Formalite_Attestation_Apres_Deces_Type formaliteField;

        public Depot_Attestation_Apres_Deces_Type depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
                OnPropertyChanged("depot");
            }
        }
        
        public Formalite_Attestation_Apres_Deces_Type formalite {
            get {
                return this.formaliteField;
            }
            set {
                this.formaliteField = value;
                OnPropertyChanged("formalite");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Depot_Attestation_Apres_Deces_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Action_CH_Type actionCHField;
        
        private Enum_Nature_Formalite_Attestation_Apres_Deces natureformaliteField;
        
        private bool multidispositionField;
        
        private System.DateTime dateacteField;
        
        private System.DateTime[] dateactenField;
        
        private string typedocumentField;
        
        private Refus_Type refusField;
        
        private Extrait_M1[] extraitm1Field;
        
        private Disposant_BeneficiaireN_Type personnesField;
        
        private string domicileeluField;

        public Action_CH_Type actionCH {
            get {
                return this.actionCHField;
            }
            set {
                this.actionCHField = value;
                OnPropertyChanged("actionCH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
        public Enum_Nature_Formalite_Attestation_Apres_Deces natureformalite {
            get {
                return this.natureformaliteField;
            }
            set {
                this.natureformaliteField = value;
                OnPropertyChanged("natureformalite");
            }
        }
        
        public bool multidisposition {
            get {
                return this.multidispositionField;
            }
            set {
                this.multidispositionField = value;
                OnPropertyChanged("multidisposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte", DataType="date")]
        public System.DateTime dateacte {
            get {
                return this.dateacteField;
            }
            set {
                this.dateacteField = value;
                OnPropertyChanged("dateacte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte-n", DataType="date")]
        public System.DateTime[] dateacten {
            get {
                return this.dateactenField;
            }
            set {
                this.dateactenField = value;
                OnPropertyChanged("dateacten");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("type-document")]
        public string typedocument {
            get {
                return this.typedocumentField;
            }
            set {
                this.typedocumentField = value;
                OnPropertyChanged("typedocument");
            }
        }
        
        public Refus_Type refus {
            get {
                return this.refusField;
            }
            set {
                this.refusField = value;
                OnPropertyChanged("refus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extrait-m1")]
        public Extrait_M1[] extraitm1 {
            get {
                return this.extraitm1Field;
            }
            set {
                this.extraitm1Field = value;
                OnPropertyChanged("extraitm1");
            }
        }
        
        public Disposant_BeneficiaireN_Type personnes {
            get {
                return this.personnesField;
            }
            set {
                this.personnesField = value;
                OnPropertyChanged("personnes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domicile-elu")]
        public string domicileelu {
            get {
                return this.domicileeluField;
            }
            set {
                this.domicileeluField = value;
                OnPropertyChanged("domicileelu");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Formalite_Attestation_Apres_Deces_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private Droits_Type[] droitsField;
        
        private Formalite_Attestation_Apres_Deces_TypeParties[] partiesField;
        
        private Immeuble_Type[] immeubleattestationField;
        
        private Disposition_Type[] dispositionField;
        
        private Texte_Att_Deces_Type texteattestationField;

        public Redacteur_Type redacteur {
            get {
                return this.redacteurField;
            }
            set {
                this.redacteurField = value;
                OnPropertyChanged("redacteur");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("droits")]
        public Droits_Type[] droits {
            get {
                return this.droitsField;
            }
            set {
                this.droitsField = value;
                OnPropertyChanged("droits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parties")]
        public Formalite_Attestation_Apres_Deces_TypeParties[] parties {
            get {
                return this.partiesField;
            }
            set {
                this.partiesField = value;
                OnPropertyChanged("parties");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("immeuble-attestation")]
        public Immeuble_Type[] immeubleattestation {
            get {
                return this.immeubleattestationField;
            }
            set {
                this.immeubleattestationField = value;
                OnPropertyChanged("immeubleattestation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("disposition")]
        public Disposition_Type[] disposition {
            get {
                return this.dispositionField;
            }
            set {
                this.dispositionField = value;
                OnPropertyChanged("disposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("texte-attestation")]
        public Texte_Att_Deces_Type texteattestation {
            get {
                return this.texteattestationField;
            }
            set {
                this.texteattestationField = value;
                OnPropertyChanged("texteattestation");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Parties_Attestation_Apres_Deces_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identifiantField;
        
        private Enum_QualiteDB qualiteField;
        
        private object itemField;

        public string identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
                OnPropertyChanged("identifiant");
            }
        }
        
        public Enum_QualiteDB qualite {
            get {
                return this.qualiteField;
            }
            set {
                this.qualiteField = value;
                OnPropertyChanged("qualite");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("personne-morale", typeof(Personne_Morale_Type1))]
        [System.Xml.Serialization.XmlElementAttribute("personne-physique", typeof(Parties_Attestation_Apres_Deces_TypePersonnephysique))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                OnPropertyChanged("Item");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Texte_Att_Deces_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private Paragraphe[] titreField;
        
        private Paragraphe[] datelieuredactionqualificationjuridiqueField;
        
        private Paragraphe[] successionField;
        
        private Paragraphe[] interventionayantsdroitField;
        
        private Paragraphe[] immeublesField;
        
        private Paragraphe[] formalitespublicitefonciereField;
        
        private Paragraphe[] certificationidentiteField;
        
        private Paragraphe[] certificationsField;
        
        private Paragraphe[] droitsdeclarationsfiscalesField;
        
        private Image imagesceauField;
        
        private Image imagesignatureField;
        
        private SignatureType signatureField;
        
        private string idField;

        public Presentation presentation {
            get {
                return this.presentationField;
            }
            set {
                this.presentationField = value;
                OnPropertyChanged("presentation");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] titre {
            get {
                return this.titreField;
            }
            set {
                this.titreField = value;
                OnPropertyChanged("titre");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("date-lieu-redaction-qualification-juridique")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] datelieuredactionqualificationjuridique {
            get {
                return this.datelieuredactionqualificationjuridiqueField;
            }
            set {
                this.datelieuredactionqualificationjuridiqueField = value;
                OnPropertyChanged("datelieuredactionqualificationjuridique");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] succession {
            get {
                return this.successionField;
            }
            set {
                this.successionField = value;
                OnPropertyChanged("succession");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("intervention-ayants-droit")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] interventionayantsdroit {
            get {
                return this.interventionayantsdroitField;
            }
            set {
                this.interventionayantsdroitField = value;
                OnPropertyChanged("interventionayantsdroit");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] immeubles {
            get {
                return this.immeublesField;
            }
            set {
                this.immeublesField = value;
                OnPropertyChanged("immeubles");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("formalites-publicite-fonciere")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] formalitespublicitefonciere {
            get {
                return this.formalitespublicitefonciereField;
            }
            set {
                this.formalitespublicitefonciereField = value;
                OnPropertyChanged("formalitespublicitefonciere");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("certification-identite")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certificationidentite {
            get {
                return this.certificationidentiteField;
            }
            set {
                this.certificationidentiteField = value;
                OnPropertyChanged("certificationidentite");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certifications {
            get {
                return this.certificationsField;
            }
            set {
                this.certificationsField = value;
                OnPropertyChanged("certifications");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("droits-declarations-fiscales")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] droitsdeclarationsfiscales {
            get {
                return this.droitsdeclarationsfiscalesField;
            }
            set {
                this.droitsdeclarationsfiscalesField = value;
                OnPropertyChanged("droitsdeclarationsfiscales");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("image-sceau")]
        public Image imagesceau {
            get {
                return this.imagesceauField;
            }
            set {
                this.imagesceauField = value;
                OnPropertyChanged("imagesceau");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("image-signature")]
        public Image imagesignature {
            get {
                return this.imagesignatureField;
            }
            set {
                this.imagesignatureField = value;
                OnPropertyChanged("imagesignature");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                OnPropertyChanged("Signature");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                OnPropertyChanged("Id");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Avenant : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Depot_Avenant_Type depotField;
        
        private Formalite_Avenant_Type formaliteField;

        public Depot_Avenant_Type depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
                OnPropertyChanged("depot");
            }
        }
        
        public Formalite_Avenant_Type formalite {
            get {
                return this.formaliteField;
            }
            set {
                this.formaliteField = value;
                OnPropertyChanged("formalite");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Depot_Avenant_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Action_CH_Type actionCHField;
        
        private Enum_Nature_Formalite_Avenant natureformaliteField;
        
        private System.DateTime dateacteField;
        
        private System.DateTime[] dateactenField;
        
        private System.DateTime dateeffetField;
        
        private bool chargesField;
        
        private Refus_Type refusField;
        
        private string domicileeluField;
        
        private Disposant_Beneficiaire_Type personnesField;
        
        private System.DateTime dateinscriptioninitialeField;

        public Action_CH_Type actionCH {
            get {
                return this.actionCHField;
            }
            set {
                this.actionCHField = value;
                OnPropertyChanged("actionCH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
        public Enum_Nature_Formalite_Avenant natureformalite {
            get {
                return this.natureformaliteField;
            }
            set {
                this.natureformaliteField = value;
                OnPropertyChanged("natureformalite");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte", DataType="date")]
        public System.DateTime dateacte {
            get {
                return this.dateacteField;
            }
            set {
                this.dateacteField = value;
                OnPropertyChanged("dateacte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte-n", DataType="date")]
        public System.DateTime[] dateacten {
            get {
                return this.dateactenField;
            }
            set {
                this.dateactenField = value;
                OnPropertyChanged("dateacten");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-effet", DataType="date")]
        public System.DateTime dateeffet {
            get {
                return this.dateeffetField;
            }
            set {
                this.dateeffetField = value;
                OnPropertyChanged("dateeffet");
            }
        }
        
        public bool charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
                OnPropertyChanged("charges");
            }
        }
        
        public Refus_Type refus {
            get {
                return this.refusField;
            }
            set {
                this.refusField = value;
                OnPropertyChanged("refus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domicile-elu")]
        public string domicileelu {
            get {
                return this.domicileeluField;
            }
            set {
                this.domicileeluField = value;
                OnPropertyChanged("domicileelu");
            }
        }
        
        public Disposant_Beneficiaire_Type personnes {
            get {
                return this.personnesField;
            }
            set {
                this.personnesField = value;
                OnPropertyChanged("personnes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-inscription-initiale", DataType="date")]
        public System.DateTime dateinscriptioninitiale {
            get {
                return this.dateinscriptioninitialeField;
            }
            set {
                this.dateinscriptioninitialeField = value;
                OnPropertyChanged("dateinscriptioninitiale");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Formalite_Avenant_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private Formalite_Type inscriptioninitialeField;
        
        private Formalite_Renouv_Type[] renouvellementinscriptionField;
        
        private PartiesInscription[] partiesField;
        
        private Immeuble_Type[] immeublegreveField;
        
        private Formalite_Avenant_TypeMontantrechargeable montantrechargeableField;
        
        private Droits_Type[] droitsField;
        
        private TexteAvenant texteavenantField;

        public Redacteur_Type redacteur {
            get {
                return this.redacteurField;
            }
            set {
                this.redacteurField = value;
                OnPropertyChanged("redacteur");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inscription-initiale")]
        public Formalite_Type inscriptioninitiale {
            get {
                return this.inscriptioninitialeField;
            }
            set {
                this.inscriptioninitialeField = value;
                OnPropertyChanged("inscriptioninitiale");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("renouvellement-inscription")]
        public Formalite_Renouv_Type[] renouvellementinscription {
            get {
                return this.renouvellementinscriptionField;
            }
            set {
                this.renouvellementinscriptionField = value;
                OnPropertyChanged("renouvellementinscription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parties")]
        public PartiesInscription[] parties {
            get {
                return this.partiesField;
            }
            set {
                this.partiesField = value;
                OnPropertyChanged("parties");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("immeuble-greve")]
        public Immeuble_Type[] immeublegreve {
            get {
                return this.immeublegreveField;
            }
            set {
                this.immeublegreveField = value;
                OnPropertyChanged("immeublegreve");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-rechargeable")]
        public Formalite_Avenant_TypeMontantrechargeable montantrechargeable {
            get {
                return this.montantrechargeableField;
            }
            set {
                this.montantrechargeableField = value;
                OnPropertyChanged("montantrechargeable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("droits")]
        public Droits_Type[] droits {
            get {
                return this.droitsField;
            }
            set {
                this.droitsField = value;
                OnPropertyChanged("droits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("texte-avenant")]
        public TexteAvenant texteavenant {
            get {
                return this.texteavenantField;
            }
            set {
                this.texteavenantField = value;
                OnPropertyChanged("texteavenant");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Parties-Inscription", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Parties-Inscription", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PartiesInscription : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identifiantField;
        
        private Enum_QualiteTCAY[] qualiteField;
        
        private object itemField;

        public string identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
                OnPropertyChanged("identifiant");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("qualite")]
        public Enum_QualiteTCAY[] qualite {
            get {
                return this.qualiteField;
            }
            set {
                this.qualiteField = value;
                OnPropertyChanged("qualite");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("client-personne-morale", typeof(Personne_Morale_Type1))]
        [System.Xml.Serialization.XmlElementAttribute("client-personne-physique", typeof(Personne_Physique_Type1))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                OnPropertyChanged("Item");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Formalite_Avenant_TypeMontantrechargeable : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nomsureteField;
        
        private decimal sommerechargeableField;

        [System.Xml.Serialization.XmlElementAttribute("nom-surete")]
        public string nomsurete {
            get {
                return this.nomsureteField;
            }
            set {
                this.nomsureteField = value;
                OnPropertyChanged("nomsurete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("somme-rechargeable")]
        public decimal sommerechargeable {
            get {
                return this.sommerechargeableField;
            }
            set {
                this.sommerechargeableField = value;
                OnPropertyChanged("sommerechargeable");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = this.PropertyChanged;
            if ((eventHandler != null)) {
                eventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}
