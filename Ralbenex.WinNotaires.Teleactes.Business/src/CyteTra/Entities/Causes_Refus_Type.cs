namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Causes_Refus_Type : object, System.ComponentModel.INotifyPropertyChanged {
        private string causescourtrefusField;
        private string causesrefuslongField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("causes-court-refus")]
        public string causescourtrefus {
            get {
                return this.causescourtrefusField;
            }
            set {
                this.causescourtrefusField = value;
                this.OnPropertyChanged("causescourtrefus");
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("causes-refus-long")]
        public string causesrefuslong {
            get {
                return this.causesrefuslongField;
            }
            set {
                this.causesrefuslongField = value;
                this.OnPropertyChanged("causesrefuslong");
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
