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
    public class Immeuble_Disposition_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identifiantimmeubleField;
        
        private string identifiantpersonneField;
        
        private Enum_Type_Droit typedroitField;
        
        [System.Xml.Serialization.XmlElementAttribute("identifiant-immeuble")]
        public string identifiantimmeuble {
            get {
                return this.identifiantimmeubleField;
            }
            set {
                this.identifiantimmeubleField = value;
                this.OnPropertyChanged("identifiantimmeuble");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("identifiant-personne")]
        public string identifiantpersonne {
            get {
                return this.identifiantpersonneField;
            }
            set {
                this.identifiantpersonneField = value;
                this.OnPropertyChanged("identifiantpersonne");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("type-droit")]
        public Enum_Type_Droit typedroit {
            get {
                return this.typedroitField;
            }
            set {
                this.typedroitField = value;
                this.OnPropertyChanged("typedroit");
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
