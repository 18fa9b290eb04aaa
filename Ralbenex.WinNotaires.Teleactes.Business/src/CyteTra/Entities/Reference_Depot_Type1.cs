namespace CyteTra.Entities
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Reference_Depot_Type", Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Reference_Depot_Type", Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Reference_Depot_Type1 : System.ComponentModel.INotifyPropertyChanged {
        
        private string anneeField;
        
        private Reference_Depot_TypeCode1 codeField;
        
        private string sequenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee
        {
            get
            {
                return this.anneeField;
            }
            set
            {
                this.anneeField = value;
                this.OnPropertyChanged("annee");
            }
        }
        
        /// <remarks/>
        public Reference_Depot_TypeCode1 code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
                this.OnPropertyChanged("code");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sequence
        {
            get
            {
                return this.sequenceField;
            }
            set
            {
                this.sequenceField = value;
                this.OnPropertyChanged("sequence");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Date_Depot_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string libdatedepotField;
        
        private System.DateTime datedudepotField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lib-date-depot")]
        public string libdatedepot
        {
            get
            {
                return this.libdatedepotField;
            }
            set
            {
                this.libdatedepotField = value;
                this.OnPropertyChanged("libdatedepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-du-depot", DataType="date")]
        public System.DateTime datedudepot
        {
            get
            {
                return this.datedudepotField;
            }
            set
            {
                this.datedudepotField = value;
                this.OnPropertyChanged("datedudepot");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Reference_Publication_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string anneeField;
        
        private Reference_Publication_TypeLettreenliassement lettreenliassementField;
        
        private string sequenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee
        {
            get
            {
                return this.anneeField;
            }
            set
            {
                this.anneeField = value;
                this.OnPropertyChanged("annee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lettre-enliassement")]
        public Reference_Publication_TypeLettreenliassement lettreenliassement
        {
            get
            {
                return this.lettreenliassementField;
            }
            set
            {
                this.lettreenliassementField = value;
                this.OnPropertyChanged("lettreenliassement");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sequence
        {
            get
            {
                return this.sequenceField;
            }
            set
            {
                this.sequenceField = value;
                this.OnPropertyChanged("sequence");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Notification_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string destinataireField;
        
        private System.DateTime dateenvoiField;
        
        private string[] causesField;
        
        private Notification_TypeIndicateurrejet indicateurrejetField;
        
        /// <remarks/>
        public string destinataire
        {
            get
            {
                return this.destinataireField;
            }
            set
            {
                this.destinataireField = value;
                this.OnPropertyChanged("destinataire");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-envoi", DataType="date")]
        public System.DateTime dateenvoi
        {
            get
            {
                return this.dateenvoiField;
            }
            set
            {
                this.dateenvoiField = value;
                this.OnPropertyChanged("dateenvoi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("causes")]
        public string[] causes
        {
            get
            {
                return this.causesField;
            }
            set
            {
                this.causesField = value;
                this.OnPropertyChanged("causes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("indicateur-rejet")]
        public Notification_TypeIndicateurrejet indicateurrejet
        {
            get
            {
                return this.indicateurrejetField;
            }
            set
            {
                this.indicateurrejetField = value;
                this.OnPropertyChanged("indicateurrejet");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
        }
    }
}
