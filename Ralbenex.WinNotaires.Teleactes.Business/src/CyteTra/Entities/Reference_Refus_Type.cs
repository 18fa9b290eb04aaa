namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Reference_Refus_Type : object, System.ComponentModel.INotifyPropertyChanged {
        private string anneeField;
        private Reference_Refus_TypeCode codeField;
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
        public Reference_Refus_TypeCode code {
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
