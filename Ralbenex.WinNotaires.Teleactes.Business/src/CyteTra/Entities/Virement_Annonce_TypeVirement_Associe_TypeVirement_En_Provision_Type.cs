namespace CyteTra.Entities
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Virement_Annonce_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal montantvirementField;
        
        [System.Xml.Serialization.XmlElementAttribute("montant-virement")]
        public decimal montantvirement {
            get {
                return this.montantvirementField;
            }
            set {
                this.montantvirementField = value;
                this.OnPropertyChanged("montantvirement");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Virement_Associe_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroField;
        
        private decimal montantvirementField;
        
        private string libelleField;
        
        private System.DateTime dateField;
        
        private string referenceexterneField;

        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.OnPropertyChanged("numero");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-virement")]
        public decimal montantvirement {
            get {
                return this.montantvirementField;
            }
            set {
                this.montantvirementField = value;
                this.OnPropertyChanged("montantvirement");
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
        
        [System.Xml.Serialization.XmlElementAttribute("reference-externe")]
        public string referenceexterne {
            get {
                return this.referenceexterneField;
            }
            set {
                this.referenceexterneField = value;
                this.OnPropertyChanged("referenceexterne");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Virement_En_Provision_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroField;
        
        private decimal montantvirementField;
        
        private string libelleField;
        
        private System.DateTime dateField;
        
        private string referenceexterneField;

        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.OnPropertyChanged("numero");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-virement")]
        public decimal montantvirement {
            get {
                return this.montantvirementField;
            }
            set {
                this.montantvirementField = value;
                this.OnPropertyChanged("montantvirement");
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

        [System.Xml.Serialization.XmlElementAttribute("reference-externe")]
        public string referenceexterne {
            get {
                return this.referenceexterneField;
            }
            set {
                this.referenceexterneField = value;
                this.OnPropertyChanged("referenceexterne");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}
