namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar_integration.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("accuse-reception-integration", Namespace="http://ar_integration.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public class Accuse_Reception_Integration_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string redacteurField;
        
        private System.DateTime dateintegrationField;

        public string redacteur {
            get {
                return this.redacteurField;
            }
            set {
                this.redacteurField = value;
                this.OnPropertyChanged("redacteur");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-integration")]
        public System.DateTime dateintegration {
            get {
                return this.dateintegrationField;
            }
            set {
                this.dateintegrationField = value;
                this.OnPropertyChanged("dateintegration");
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
