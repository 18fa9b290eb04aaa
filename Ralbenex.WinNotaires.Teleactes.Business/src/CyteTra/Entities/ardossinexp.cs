namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("ar-doss-inexp", Namespace="http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public class ardossinexp : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] anoField;
        
        [System.Xml.Serialization.XmlElementAttribute("ano")]
        public string[] ano {
            get {
                return this.anoField;
            }
            set {
                this.anoField = value;
                this.OnPropertyChanged("ano");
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
