namespace CyteTra.Entities
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("mention-en-marge", Namespace="http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public partial class Mention_Marge_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Mention_Marge_TypeNatureformalite natureformaliteField;
        
        private Reference_Depot_Type2 referencedepotField;
        
        private System.DateTime datedepotField;
        
        private string nomredacteurField;
        
        private System.DateTime dateacteField;
        
        private string domicileeluField;
        
        private Inscription_Initiale_Type inscriptioninitialeField;
        
        private string complementdescriptifField;
        
        private Mention_Marge_TypeTypereponsech typereponsechField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
        public Mention_Marge_TypeNatureformalite natureformalite
        {
            get
            {
                return this.natureformaliteField;
            }
            set
            {
                this.natureformaliteField = value;
                this.OnPropertyChanged("natureformalite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-depot")]
        public Reference_Depot_Type2 referencedepot
        {
            get
            {
                return this.referencedepotField;
            }
            set
            {
                this.referencedepotField = value;
                this.OnPropertyChanged("referencedepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-depot", DataType="date")]
        public System.DateTime datedepot
        {
            get
            {
                return this.datedepotField;
            }
            set
            {
                this.datedepotField = value;
                this.OnPropertyChanged("datedepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nom-redacteur")]
        public string nomredacteur
        {
            get
            {
                return this.nomredacteurField;
            }
            set
            {
                this.nomredacteurField = value;
                this.OnPropertyChanged("nomredacteur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-acte", DataType="date")]
        public System.DateTime dateacte
        {
            get
            {
                return this.dateacteField;
            }
            set
            {
                this.dateacteField = value;
                this.OnPropertyChanged("dateacte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("domicile-elu")]
        public string domicileelu
        {
            get
            {
                return this.domicileeluField;
            }
            set
            {
                this.domicileeluField = value;
                this.OnPropertyChanged("domicileelu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inscription-initiale")]
        public Inscription_Initiale_Type inscriptioninitiale
        {
            get
            {
                return this.inscriptioninitialeField;
            }
            set
            {
                this.inscriptioninitialeField = value;
                this.OnPropertyChanged("inscriptioninitiale");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("complement-descriptif")]
        public string complementdescriptif
        {
            get
            {
                return this.complementdescriptifField;
            }
            set
            {
                this.complementdescriptifField = value;
                this.OnPropertyChanged("complementdescriptif");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type-reponse-ch")]
        public Mention_Marge_TypeTypereponsech typereponsech
        {
            get
            {
                return this.typereponsechField;
            }
            set
            {
                this.typereponsechField = value;
                this.OnPropertyChanged("typereponsech");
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Reference_Depot_Type", Namespace="http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Reference_Depot_Type", Namespace="http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Reference_Depot_Type2 : System.ComponentModel.INotifyPropertyChanged {
        
        private string anneeField;
        
        private Reference_Depot_TypeCode2 codeField;
        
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
        public Reference_Depot_TypeCode2 code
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Inscription_Initiale_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string chdepotField;
        
        private Ref_Type1_Type refinscriptioninitialeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ch-depot")]
        public string chdepot
        {
            get
            {
                return this.chdepotField;
            }
            set
            {
                this.chdepotField = value;
                this.OnPropertyChanged("chdepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ref-inscription-initiale")]
        public Ref_Type1_Type refinscriptioninitiale
        {
            get
            {
                return this.refinscriptioninitialeField;
            }
            set
            {
                this.refinscriptioninitialeField = value;
                this.OnPropertyChanged("refinscriptioninitiale");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Ref_Inscription_Initiale_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string anneeField;
        
        private Ref_Inscription_Initiale_TypeLettreenliassement lettreenliassementField;
        
        private string numenliassementField;
        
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
        public Ref_Inscription_Initiale_TypeLettreenliassement lettreenliassement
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
        [System.Xml.Serialization.XmlElementAttribute("num-enliassement", DataType="nonNegativeInteger")]
        public string numenliassement
        {
            get
            {
                return this.numenliassementField;
            }
            set
            {
                this.numenliassementField = value;
                this.OnPropertyChanged("numenliassement");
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
