namespace CyteTra.Entities
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Publication_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Date_Depot_Type1 datedepotField;
        
        private Lieu_Depot_Type1 lieudepotField;
        
        private Reference_Depot_Type3 referencedepotField;
        
        private Inscription_Initiale_Type1[] inscriptioninitialeField;
        
        private Renouvellement_Inscription_Type[] renouvellementinscriptionField;
        
        private Avenant_Type avenantField;
        
        private Publication_TypeReferenceenliassement referenceenliassementField;
        
        private Droits_Type2 droitsField;
        
        private System.DateTime datesignatureField;
        
        private bool datesignatureFieldSpecified;
        
        private Publication_TypeNature natureField;
        
        private string libregulrejetField;
        
        private System.DateTime dateregulrejetField;
        
        private Reference_Rejet_Regul_Type referencedecisionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-depot")]
        public Date_Depot_Type1 datedepot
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
        [System.Xml.Serialization.XmlElementAttribute("lieu-depot")]
        public Lieu_Depot_Type1 lieudepot
        {
            get
            {
                return this.lieudepotField;
            }
            set
            {
                this.lieudepotField = value;
                this.OnPropertyChanged("lieudepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-depot")]
        public Reference_Depot_Type3 referencedepot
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
        [System.Xml.Serialization.XmlElementAttribute("inscription-initiale")]
        public Inscription_Initiale_Type1[] inscriptioninitiale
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
        [System.Xml.Serialization.XmlElementAttribute("renouvellement-inscription")]
        public Renouvellement_Inscription_Type[] renouvellementinscription
        {
            get
            {
                return this.renouvellementinscriptionField;
            }
            set
            {
                this.renouvellementinscriptionField = value;
                this.OnPropertyChanged("renouvellementinscription");
            }
        }
        
        /// <remarks/>
        public Avenant_Type avenant
        {
            get
            {
                return this.avenantField;
            }
            set
            {
                this.avenantField = value;
                this.OnPropertyChanged("avenant");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-enliassement")]
        public Publication_TypeReferenceenliassement referenceenliassement
        {
            get
            {
                return this.referenceenliassementField;
            }
            set
            {
                this.referenceenliassementField = value;
                this.OnPropertyChanged("referenceenliassement");
            }
        }
        
        /// <remarks/>
        public Droits_Type2 droits
        {
            get
            {
                return this.droitsField;
            }
            set
            {
                this.droitsField = value;
                this.OnPropertyChanged("droits");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-signature", DataType="date")]
        public System.DateTime datesignature
        {
            get
            {
                return this.datesignatureField;
            }
            set
            {
                this.datesignatureField = value;
                this.OnPropertyChanged("datesignature");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datesignatureSpecified
        {
            get
            {
                return this.datesignatureFieldSpecified;
            }
            set
            {
                this.datesignatureFieldSpecified = value;
                this.OnPropertyChanged("datesignatureSpecified");
            }
        }
        
        /// <remarks/>
        public Publication_TypeNature nature
        {
            get
            {
                return this.natureField;
            }
            set
            {
                this.natureField = value;
                this.OnPropertyChanged("nature");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lib-regul-rejet")]
        public string libregulrejet
        {
            get
            {
                return this.libregulrejetField;
            }
            set
            {
                this.libregulrejetField = value;
                this.OnPropertyChanged("libregulrejet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-regul-rejet", DataType="date")]
        public System.DateTime dateregulrejet
        {
            get
            {
                return this.dateregulrejetField;
            }
            set
            {
                this.dateregulrejetField = value;
                this.OnPropertyChanged("dateregulrejet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-decision")]
        public Reference_Rejet_Regul_Type referencedecision
        {
            get
            {
                return this.referencedecisionField;
            }
            set
            {
                this.referencedecisionField = value;
                this.OnPropertyChanged("referencedecision");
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Date_Depot_Type", Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Date_Depot_Type", Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Date_Depot_Type1 : System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Lieu_Depot_Type", Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Lieu_Depot_Type", Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Lieu_Depot_Type1 : System.ComponentModel.INotifyPropertyChanged {
        
        private string liblieudepotField;
        
        private string nomconservationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lib-lieu-depot")]
        public string liblieudepot
        {
            get
            {
                return this.liblieudepotField;
            }
            set
            {
                this.liblieudepotField = value;
                this.OnPropertyChanged("liblieudepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nom-conservation")]
        public string nomconservation
        {
            get
            {
                return this.nomconservationField;
            }
            set
            {
                this.nomconservationField = value;
                this.OnPropertyChanged("nomconservation");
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
