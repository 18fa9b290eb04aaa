namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute("Virement", Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=false)]
    public class Virement_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_versionField;
        
        private decimal montantField;
        
        private string libelleField;
        
        private System.DateTime dateField;
        
        private string cd_sagesField;
        
        private string nom_affaireField;
        
        private string numero_compteField;
        
        private string responsableField;
        
        private Destinataire_Type[] destinataireField;
        
        private Affaire_Type affaireField;

        private string memoField;

        public string numero_version {
            get {
                return this.numero_versionField;
            }
            set {
                this.numero_versionField = value;
                this.OnPropertyChanged("numero_version");
            }
        }
        
        public decimal montant {
            get {
                return this.montantField;
            }
            set {
                this.montantField = value;
                this.OnPropertyChanged("montant");
            }
        }
        
        public string libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
                this.OnPropertyChanged("libelle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.OnPropertyChanged("date");
            }
        }
        
        public string cd_sages {
            get {
                return this.cd_sagesField;
            }
            set {
                this.cd_sagesField = value;
                this.OnPropertyChanged("cd_sages");
            }
        }
        
        public string nom_affaire {
            get {
                return this.nom_affaireField;
            }
            set {
                this.nom_affaireField = value;
                this.OnPropertyChanged("nom_affaire");
            }
        }
        
        public string numero_compte {
            get {
                return this.numero_compteField;
            }
            set {
                this.numero_compteField = value;
                this.OnPropertyChanged("numero_compte");
            }
        }
        
        public string responsable {
            get {
                return this.responsableField;
            }
            set {
                this.responsableField = value;
                this.OnPropertyChanged("responsable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("destinataire")]
        public Destinataire_Type[] destinataire {
            get {
                return this.destinataireField;
            }
            set {
                this.destinataireField = value;
                this.OnPropertyChanged("destinataire");
            }
        }
        
        public Affaire_Type affaire {
            get {
                return this.affaireField;
            }
            set {
                this.affaireField = value;
                this.OnPropertyChanged("affaire");
            }
        }

        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.OnPropertyChanged("memo");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public class Destinataire_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string type_transactionField;
        
        private string structure_destinataireField;
        
        private string identifiant_destinataireField;
        
        private decimal montantField;
        
        private bool montantFieldSpecified;
        
        private compte_Type compteField;

        private string libelleField;

        public string type_transaction {
            get {
                return this.type_transactionField;
            }
            set {
                this.type_transactionField = value;
                this.OnPropertyChanged("type_transaction");
            }
        }
        
        public string structure_destinataire {
            get {
                return this.structure_destinataireField;
            }
            set {
                this.structure_destinataireField = value;
                this.OnPropertyChanged("structure_destinataire");
            }
        }
        
        public string identifiant_destinataire {
            get {
                return this.identifiant_destinataireField;
            }
            set {
                this.identifiant_destinataireField = value;
                this.OnPropertyChanged("identifiant_destinataire");
            }
        }
        
        public decimal montant {
            get {
                return this.montantField;
            }
            set {
                this.montantField = value;
                this.OnPropertyChanged("montant");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantSpecified {
            get {
                return this.montantFieldSpecified;
            }
            set {
                this.montantFieldSpecified = value;
                this.OnPropertyChanged("montantSpecified");
            }
        }
        
        public compte_Type compte {
            get {
                return this.compteField;
            }
            set {
                this.compteField = value;
                this.OnPropertyChanged("compte");
            }
        }

        public string libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
                this.OnPropertyChanged("libelle");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public class compte_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Iban_Type iBANField;
        
        private RIB_Type rIBField;
        
        private string titulaireField;
        
        private string banqueField;
        
        private string agenceField;
        
        public Iban_Type IBAN {
            get {
                return this.iBANField;
            }
            set {
                this.iBANField = value;
                this.OnPropertyChanged("IBAN");
            }
        }
        
        public RIB_Type RIB {
            get {
                return this.rIBField;
            }
            set {
                this.rIBField = value;
                this.OnPropertyChanged("RIB");
            }
        }
        
        public string titulaire {
            get {
                return this.titulaireField;
            }
            set {
                this.titulaireField = value;
                this.OnPropertyChanged("titulaire");
            }
        }
        
        public string banque {
            get {
                return this.banqueField;
            }
            set {
                this.banqueField = value;
                this.OnPropertyChanged("banque");
            }
        }

        public string agence {
            get {
                return this.agenceField;
            }
            set {
                this.agenceField = value;
                this.OnPropertyChanged("agence");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public class Iban_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string code_paysField;
        
        private string code_controleField;
        
        private string code_BBANField;

        private string codeBICField;

        public string code_pays {
            get {
                return this.code_paysField;
            }
            set {
                this.code_paysField = value;
                this.OnPropertyChanged("code_pays");
            }
        }
        
        public string code_controle {
            get {
                return this.code_controleField;
            }
            set {
                this.code_controleField = value;
                this.OnPropertyChanged("code_controle");
            }
        }
        
        public string code_BBAN {
            get {
                return this.code_BBANField;
            }
            set {
                this.code_BBANField = value;
                this.OnPropertyChanged("code_BBAN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("code-BIC")]
        public string codeBIC {
            get {
                return this.codeBICField;
            }
            set {
                this.codeBICField = value;
                this.OnPropertyChanged("codeBIC");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public class RIB_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string code_paysField;
        
        private string code_controleField;
        
        private string code_banqueField;
        
        private string code_guichetField;
        
        private string no_compteField;

        private string cle_ribField;

        public string code_pays {
            get {
                return this.code_paysField;
            }
            set {
                this.code_paysField = value;
                this.OnPropertyChanged("code_pays");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string code_controle {
            get {
                return this.code_controleField;
            }
            set {
                this.code_controleField = value;
                this.OnPropertyChanged("code_controle");
            }
        }
        
        public string code_banque {
            get {
                return this.code_banqueField;
            }
            set {
                this.code_banqueField = value;
                this.OnPropertyChanged("code_banque");
            }
        }
        
        public string code_guichet {
            get {
                return this.code_guichetField;
            }
            set {
                this.code_guichetField = value;
                this.OnPropertyChanged("code_guichet");
            }
        }
        
        public string no_compte {
            get {
                return this.no_compteField;
            }
            set {
                this.no_compteField = value;
                this.OnPropertyChanged("no_compte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string cle_rib {
            get {
                return this.cle_ribField;
            }
            set {
                this.cle_ribField = value;
                this.OnPropertyChanged("cle_rib");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
