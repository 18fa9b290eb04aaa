using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Acte-vente", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public class Acte_Vente_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Depot_Acte_Vente_Type depotField;
        
        private Formalite_Acte_Vente_Type formaliteField;
        
        public Depot_Acte_Vente_Type depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
                this.OnPropertyChanged("depot");
            }
        }
        
        public Formalite_Acte_Vente_Type formalite {
            get {
                return this.formaliteField;
            }
            set {
                this.formaliteField = value;
                this.OnPropertyChanged("formalite");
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
