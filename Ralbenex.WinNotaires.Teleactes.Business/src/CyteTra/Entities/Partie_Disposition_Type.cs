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
    public class Partie_Disposition_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identifiantpersonneField;
        
        private Enum_QualiteDBX qualiteField;
        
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
        
        public Enum_QualiteDBX qualite {
            get {
                return this.qualiteField;
            }
            set {
                this.qualiteField = value;
                this.OnPropertyChanged("qualite");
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
