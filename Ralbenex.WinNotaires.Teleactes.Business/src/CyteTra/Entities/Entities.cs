using System.Xml.Serialization;

namespace CyteTra.Entities {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "Texte-Radiation-Simplifiee", Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Texte-Radiation-Simplifiee", Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class TexteRadiationSimplifiee : System.ComponentModel.INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private PartieNormaliseeRadiationSimplifiee partienormaliseeField;
        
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
                this.OnPropertyChanged("presentation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee")]
        public PartieNormaliseeRadiationSimplifiee partienormalisee {
            get {
                return this.partienormaliseeField;
            }
            set {
                this.partienormaliseeField = value;
                this.OnPropertyChanged("partienormalisee");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                this.OnPropertyChanged("Signature");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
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
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "Partie-Normalisee-Radiation-Simplifiee", Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Partie-Normalisee-Radiation-Simplifiee", Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class PartieNormaliseeRadiationSimplifiee : System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] dateredacteurField;
        
        private Paragraphe[] suretesradieesField;
        
        private Paragraphe[] certificationField;
        
        private Paragraphe[] publicationField;
        
        [System.Xml.Serialization.XmlArrayAttribute("date-redacteur")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] dateredacteur {
            get {
                return this.dateredacteurField;
            }
            set {
                this.dateredacteurField = value;
                this.OnPropertyChanged("dateredacteur");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("suretes-radiees")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] suretesradiees {
            get {
                return this.suretesradieesField;
            }
            set {
                this.suretesradieesField = value;
                this.OnPropertyChanged("suretesradiees");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] certification {
            get {
                return this.certificationField;
            }
            set {
                this.certificationField = value;
                this.OnPropertyChanged("certification");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] publication {
            get {
                return this.publicationField;
            }
            set {
                this.publicationField = value;
                this.OnPropertyChanged("publication");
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
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(TypeName = "Regularisation_Type", Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Regularisation", Namespace = "http://teleactes.real.not/v2009", IsNullable = false)]
    public class Regularisation_Type1 : System.ComponentModel.INotifyPropertyChanged {
        
        private Depot_Regularisation_Type depotField;
        
        private Formalite_Regularisation_Type formaliteField;
        
        public Depot_Regularisation_Type depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
                this.OnPropertyChanged("depot");
            }
        }
        
        public Formalite_Regularisation_Type formalite {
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Depot_Regularisation_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Action_CH_Type actionCHField;
        
        private Enum_Nature_Formalite_Regularisation natureformaliteField;
        
        private bool multidispositionField;
        
        private System.DateTime dateacteField;
        
        private System.DateTime[] dateactenField;
        
        private System.DateTime dateeffetField;
        
        private bool dateeffetFieldSpecified;
        
        private string typedocumentField;
        
        private System.DateTime dateformaliteinitialeField;
        
        private bool chargesField;
        
        private bool chargesFieldSpecified;
        
        private string domicileeluField;
        
        private Extrait_M1[] extraitm1Field;
        
        private Disposant_Beneficiaire_Type personnesField;
        
        public Action_CH_Type actionCH {
            get {
                return this.actionCHField;
            }
            set {
                this.actionCHField = value;
                this.OnPropertyChanged("actionCH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
        public Enum_Nature_Formalite_Regularisation natureformalite {
            get {
                return this.natureformaliteField;
            }
            set {
                this.natureformaliteField = value;
                this.OnPropertyChanged("natureformalite");
            }
        }
        
        public bool multidisposition {
            get {
                return this.multidispositionField;
            }
            set {
                this.multidispositionField = value;
                this.OnPropertyChanged("multidisposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte", DataType = "date")]
        public System.DateTime dateacte {
            get {
                return this.dateacteField;
            }
            set {
                this.dateacteField = value;
                this.OnPropertyChanged("dateacte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte-n", DataType = "date")]
        public System.DateTime[] dateacten {
            get {
                return this.dateactenField;
            }
            set {
                this.dateactenField = value;
                this.OnPropertyChanged("dateacten");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-effet", DataType = "date")]
        public System.DateTime dateeffet {
            get {
                return this.dateeffetField;
            }
            set {
                this.dateeffetField = value;
                this.OnPropertyChanged("dateeffet");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateeffetSpecified {
            get {
                return this.dateeffetFieldSpecified;
            }
            set {
                this.dateeffetFieldSpecified = value;
                this.OnPropertyChanged("dateeffetSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("type-document")]
        public string typedocument {
            get {
                return this.typedocumentField;
            }
            set {
                this.typedocumentField = value;
                this.OnPropertyChanged("typedocument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-formalite-initiale", DataType = "date")]
        public System.DateTime dateformaliteinitiale {
            get {
                return this.dateformaliteinitialeField;
            }
            set {
                this.dateformaliteinitialeField = value;
                this.OnPropertyChanged("dateformaliteinitiale");
            }
        }
        
        public bool charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
                this.OnPropertyChanged("charges");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargesSpecified {
            get {
                return this.chargesFieldSpecified;
            }
            set {
                this.chargesFieldSpecified = value;
                this.OnPropertyChanged("chargesSpecified");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("extrait-m1")]
        public Extrait_M1[] extraitm1 {
            get {
                return this.extraitm1Field;
            }
            set {
                this.extraitm1Field = value;
                this.OnPropertyChanged("extraitm1");
            }
        }
        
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Formalite_Regularisation_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private Parties_Regularisation_Type[] partiesField;
        
        private Immeuble_Regularisation_Type[] immeubleregularisationField;
        
        private Disposition_Type[] dispositionField;
        
        private Formalite_Regularisation_TypeFormaliteinitiale[] formaliteinitialeField;
        
        private Droits_Type[] droitsField;
        
        private Texte_Regularisation_Type texteregularisationField;
        
        public Redacteur_Type redacteur {
            get {
                return this.redacteurField;
            }
            set {
                this.redacteurField = value;
                this.OnPropertyChanged("redacteur");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parties")]
        public Parties_Regularisation_Type[] parties {
            get {
                return this.partiesField;
            }
            set {
                this.partiesField = value;
                this.OnPropertyChanged("parties");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("immeuble-regularisation")]
        public Immeuble_Regularisation_Type[] immeubleregularisation {
            get {
                return this.immeubleregularisationField;
            }
            set {
                this.immeubleregularisationField = value;
                this.OnPropertyChanged("immeubleregularisation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("disposition")]
        public Disposition_Type[] disposition {
            get {
                return this.dispositionField;
            }
            set {
                this.dispositionField = value;
                this.OnPropertyChanged("disposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("formalite-initiale")]
        public Formalite_Regularisation_TypeFormaliteinitiale[] formaliteinitiale {
            get {
                return this.formaliteinitialeField;
            }
            set {
                this.formaliteinitialeField = value;
                this.OnPropertyChanged("formaliteinitiale");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("texte-regularisation")]
        public Texte_Regularisation_Type texteregularisation {
            get {
                return this.texteregularisationField;
            }
            set {
                this.texteregularisationField = value;
                this.OnPropertyChanged("texteregularisation");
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Parties_Regularisation_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string identifiantField;
        
        private Enum_QualiteDBTCAY[] qualiteField;
        
        private object itemField;
        
        public string identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
                this.OnPropertyChanged("identifiant");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("qualite")]
        public Enum_QualiteDBTCAY[] qualite {
            get {
                return this.qualiteField;
            }
            set {
                this.qualiteField = value;
                this.OnPropertyChanged("qualite");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("personne-morale", typeof(Personne_Morale_Type1))]
        [System.Xml.Serialization.XmlElementAttribute("personne-physique", typeof(Personne_Physique_Type1))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.OnPropertyChanged("Item");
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Immeuble_Regularisation_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Immeuble_Type immeubleField;
        
        private string[] vendeurField;
        
        private Declaration_Fiscale_Type[] declarationfiscaleField;
        
        private Droit_Acquereur_Type[] droitacquereurField;
        
        public Immeuble_Type immeuble {
            get {
                return this.immeubleField;
            }
            set {
                this.immeubleField = value;
                this.OnPropertyChanged("immeuble");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vendeur")]
        public string[] vendeur {
            get {
                return this.vendeurField;
            }
            set {
                this.vendeurField = value;
                this.OnPropertyChanged("vendeur");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("declaration-fiscale")]
        public Declaration_Fiscale_Type[] declarationfiscale {
            get {
                return this.declarationfiscaleField;
            }
            set {
                this.declarationfiscaleField = value;
                this.OnPropertyChanged("declarationfiscale");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("droit-acquereur")]
        public Droit_Acquereur_Type[] droitacquereur {
            get {
                return this.droitacquereurField;
            }
            set {
                this.droitacquereurField = value;
                this.OnPropertyChanged("droitacquereur");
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Droit_Acquereur_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string identifiantField;
        
        private Enum_Type_Droit typedroitField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
                this.OnPropertyChanged("identifiant");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type-droit")]
        public Enum_Type_Droit typedroit {
            get {
                return this.typedroitField;
            }
            set {
                this.typedroitField = value;
                this.OnPropertyChanged("typedroit");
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://teleactes.real.not/v2009")]
    public class Formalite_Regularisation_TypeFormaliteinitiale : System.ComponentModel.INotifyPropertyChanged {
        
        private string codechdepotField;
        
        private ReferenceFormaliteRegulType1ou2 referenceformaliteinitialeField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("reference-formalite-initiale")]
        public ReferenceFormaliteRegulType1ou2 referenceformaliteinitiale {
            get {
                return this.referenceformaliteinitialeField;
            }
            set {
                this.referenceformaliteinitialeField = value;
                this.OnPropertyChanged("referenceformaliteinitiale");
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Texte_Regularisation_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("texte-ACTR", typeof(Texte_Regularisation_ACTR_Type))]
        [System.Xml.Serialization.XmlElementAttribute("texte-ATTR", typeof(Texte_Regularisation_ATTR_Type))]
        [System.Xml.Serialization.XmlElementAttribute("texte-BORR", typeof(Texte_Regularisation_BORR_Type))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.OnPropertyChanged("Item");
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Texte_Regularisation_ACTR_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private Texte_Regularisation_ACTR_TypeTexteacteregularisation texteacteregularisationField;
        
        private Partie_Normalisee_Regularisation_ACTR_Type texteactearegulariserField;
        
        public Presentation presentation {
            get {
                return this.presentationField;
            }
            set {
                this.presentationField = value;
                this.OnPropertyChanged("presentation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("texte-acte-regularisation")]
        public Texte_Regularisation_ACTR_TypeTexteacteregularisation texteacteregularisation {
            get {
                return this.texteacteregularisationField;
            }
            set {
                this.texteacteregularisationField = value;
                this.OnPropertyChanged("texteacteregularisation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("texte-acte-a-regulariser")]
        public Partie_Normalisee_Regularisation_ACTR_Type texteactearegulariser {
            get {
                return this.texteactearegulariserField;
            }
            set {
                this.texteactearegulariserField = value;
                this.OnPropertyChanged("texteactearegulariser");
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://teleactes.real.not/v2009")]
    public class Texte_Regularisation_ACTR_TypeTexteacteregularisation : System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] dateredacteurField;
        
        private Paragraphe[] acterectificatifField;
        
        private Paragraphe[] rejetformaliteField;
        
        private Image imagesceauField;
        
        private Image imagesignatureField;
        
        private SignatureType signatureField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlArrayAttribute("date-redacteur")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] dateredacteur {
            get {
                return this.dateredacteurField;
            }
            set {
                this.dateredacteurField = value;
                this.OnPropertyChanged("dateredacteur");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("acte-rectificatif")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] acterectificatif {
            get {
                return this.acterectificatifField;
            }
            set {
                this.acterectificatifField = value;
                this.OnPropertyChanged("acterectificatif");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("rejet-formalite")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] rejetformalite {
            get {
                return this.rejetformaliteField;
            }
            set {
                this.rejetformaliteField = value;
                this.OnPropertyChanged("rejetformalite");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                this.OnPropertyChanged("Signature");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://teleactes.real.not/v2009", IsNullable = true)]
    public class Partie_Normalisee_Regularisation_ACTR_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Partie_Normalisee_Regularisation_ACTR_TypePartienormalisee partienormaliseeField;
        
        private Partie_Normalisee_Regularisation_ACTR_TypeDeuxiemepartie deuxiemepartieField;
        
        private Paragraphe[] renvoisinfineField;
        
        private Paragraphe[] certificatconformiteField;
        
        private Image imagesceauField;
        
        private Image imagesignatureField;
        
        private SignatureType signatureField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee")]
        public Partie_Normalisee_Regularisation_ACTR_TypePartienormalisee partienormalisee {
            get {
                return this.partienormaliseeField;
            }
            set {
                this.partienormaliseeField = value;
                this.OnPropertyChanged("partienormalisee");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deuxieme-partie")]
        public Partie_Normalisee_Regularisation_ACTR_TypeDeuxiemepartie deuxiemepartie {
            get {
                return this.deuxiemepartieField;
            }
            set {
                this.deuxiemepartieField = value;
                this.OnPropertyChanged("deuxiemepartie");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("renvois-in-fine")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] renvoisinfine {
            get {
                return this.renvoisinfineField;
            }
            set {
                this.renvoisinfineField = value;
                this.OnPropertyChanged("renvoisinfine");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("certificat-conformite")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable = false)]
        public Paragraphe[] certificatconformite {
            get {
                return this.certificatconformiteField;
            }
            set {
                this.certificatconformiteField = value;
                this.OnPropertyChanged("certificatconformite");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                this.OnPropertyChanged("Signature");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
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
}
