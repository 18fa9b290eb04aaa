using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public class Partie_normaliseeAutresoperationsapublier : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] itemsField;
        
        private ItemsChoiceType3[] itemsElementNameField;
        [System.Xml.Serialization.XmlElementAttribute("par", typeof(Paragraphe))]
        [System.Xml.Serialization.XmlElementAttribute("pacte-preference", typeof(Paragraphes))]
        [System.Xml.Serialization.XmlElementAttribute("pacte-tontinier", typeof(Paragraphes))]
        [System.Xml.Serialization.XmlElementAttribute("constitution-servitude", typeof(Paragraphes))]
        [System.Xml.Serialization.XmlElementAttribute("renonciation-extinction-charges", typeof(Paragraphes))]
        [System.Xml.Serialization.XmlElementAttribute("convention-indivision", typeof(Paragraphes))]
        [System.Xml.Serialization.XmlElementAttribute("intervention", typeof(Paragraphes))]
        [System.Xml.Serialization.XmlElementAttribute("droit-usage-habitation", typeof(Paragraphes))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.OnPropertyChanged("Items");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.OnPropertyChanged("ItemsElementName");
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
