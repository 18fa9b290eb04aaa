using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Parties-Acte", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Parties-Acte", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class PartiesActe : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private string identifiantField;
        
        private Enum_QualiteDB qualiteField;
        
        [System.Xml.Serialization.XmlElementAttribute("client-personne-morale", typeof(Personne_Morale_Type1))]
        [System.Xml.Serialization.XmlElementAttribute("client-personne-physique", typeof(Personne_Physique_Type1))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.OnPropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
                this.OnPropertyChanged("identifiant");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public Enum_QualiteDB qualite {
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
