namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Prorogation_Type", Namespace="http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("prorogation", Namespace="http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public partial class Prorogation_Type1 : object, System.ComponentModel.INotifyPropertyChanged {
        private Action_CH_Type actionchField;
        private Requisition_Initiale_Type requisitioninitialeField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("action-ch")]
        public Action_CH_Type actionch {
            get {
                return this.actionchField;
            }
            set {
                this.actionchField = value;
                this.OnPropertyChanged("actionch");
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("requisition-initiale")]
        public Requisition_Initiale_Type requisitioninitiale {
            get {
                return this.requisitioninitialeField;
            }
            set {
                this.requisitioninitialeField = value;
                this.OnPropertyChanged("requisitioninitiale");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property) {
            if (this.PropertyChanged!=null) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Requisition_Initiale_Type : object, System.ComponentModel.INotifyPropertyChanged {
        private string chdepotField;
        private Reference_Requisition_Initiale_Type referencerequisitioninitialeField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ch-depot")]
        public string chdepot {
            get {
                return this.chdepotField;
            }
            set {
                this.chdepotField = value;
                this.OnPropertyChanged("chdepot");
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-requisition-initiale")]
        public Reference_Requisition_Initiale_Type referencerequisitioninitiale {
            get {
                return this.referencerequisitioninitialeField;
            }
            set {
                this.referencerequisitioninitialeField = value;
                this.OnPropertyChanged("referencerequisitioninitiale");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property) {
            if (this.PropertyChanged!=null) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Reference_Requisition_Initiale_Type : object, System.ComponentModel.INotifyPropertyChanged {
        private string anneeField;
        private Reference_Requisition_Initiale_TypeCode codeField;
        private string sequenceField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee {
            get {
                return this.anneeField;
            }
            set {
                this.anneeField = value;
                this.OnPropertyChanged("annee");
            }
        }
        /// <remarks/>
        public Reference_Requisition_Initiale_TypeCode code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.OnPropertyChanged("code");
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
                this.OnPropertyChanged("sequence");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property) {
            if (this.PropertyChanged!=null) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}
