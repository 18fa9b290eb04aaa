namespace CyteTra.Entities
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("mention-publication", Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public partial class Mention_Publication_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Conservateur_Type conservateurField;
        
        private Cosignataire_Type cosignataireField;
        
        private Publication_Type publicationField;
        
        private Mention_Publication_TypeTypereponsech typereponsechField;
        
        /// <remarks/>
        public Conservateur_Type conservateur
        {
            get
            {
                return this.conservateurField;
            }
            set
            {
                this.conservateurField = value;
                this.OnPropertyChanged("conservateur");
            }
        }
        
        /// <remarks/>
        public Cosignataire_Type cosignataire
        {
            get
            {
                return this.cosignataireField;
            }
            set
            {
                this.cosignataireField = value;
                this.OnPropertyChanged("cosignataire");
            }
        }
        
        /// <remarks/>
        public Publication_Type publication
        {
            get
            {
                return this.publicationField;
            }
            set
            {
                this.publicationField = value;
                this.OnPropertyChanged("publication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type-reponse-ch")]
        public Mention_Publication_TypeTypereponsech typereponsech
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Conservateur_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string libconservateurField;
        
        private string prenomconservateurField;
        
        private string nomconservateurField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lib-conservateur")]
        public string libconservateur
        {
            get
            {
                return this.libconservateurField;
            }
            set
            {
                this.libconservateurField = value;
                this.OnPropertyChanged("libconservateur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prenom-conservateur")]
        public string prenomconservateur
        {
            get
            {
                return this.prenomconservateurField;
            }
            set
            {
                this.prenomconservateurField = value;
                this.OnPropertyChanged("prenomconservateur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nom-conservateur")]
        public string nomconservateur
        {
            get
            {
                return this.nomconservateurField;
            }
            set
            {
                this.nomconservateurField = value;
                this.OnPropertyChanged("nomconservateur");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Cosignataire_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string prenomcosignataireField;
        
        private string nomcosignataireField;
        
        private string libgradecosignataireField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prenom-cosignataire")]
        public string prenomcosignataire
        {
            get
            {
                return this.prenomcosignataireField;
            }
            set
            {
                this.prenomcosignataireField = value;
                this.OnPropertyChanged("prenomcosignataire");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nom-cosignataire")]
        public string nomcosignataire
        {
            get
            {
                return this.nomcosignataireField;
            }
            set
            {
                this.nomcosignataireField = value;
                this.OnPropertyChanged("nomcosignataire");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lib-grade-cosignataire")]
        public string libgradecosignataire
        {
            get
            {
                return this.libgradecosignataireField;
            }
            set
            {
                this.libgradecosignataireField = value;
                this.OnPropertyChanged("libgradecosignataire");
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
