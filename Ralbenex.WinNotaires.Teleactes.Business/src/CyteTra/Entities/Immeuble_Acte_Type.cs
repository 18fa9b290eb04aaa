using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class Immeuble_Acte_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Immeuble_Type immeubleField;
        
        private Declaration_Fiscale_Type[] declarationfiscaleField;
        
        public Immeuble_Type immeuble {
            get {
                return this.immeubleField;
            }
            set {
                this.immeubleField = value;
                this.OnPropertyChanged("immeuble");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("declaration-fiscale")]
        public Declaration_Fiscale_Type[] declarationfiscale {
            get {
                return this.declarationfiscaleField;
            }
            set {
                this.declarationfiscaleField = value;
                this.OnPropertyChanged("declarationfiscale");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}
