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
    public class Declaration_Fiscale_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal prixacquisitionField;
        
        private System.DateTime datepublicationField;
        
        private Code_Devise_FRFEUR deviseField;
        
        private bool prixpartielField;

        [System.Xml.Serialization.XmlElementAttribute("prix-acquisition")]
        public decimal prixacquisition {
            get {
                return this.prixacquisitionField;
            }
            set {
                this.prixacquisitionField = value;
                this.OnPropertyChanged("prixacquisition");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("date-publication", DataType="date")]
        public System.DateTime datepublication {
            get {
                return this.datepublicationField;
            }
            set {
                this.datepublicationField = value;
                this.OnPropertyChanged("datepublication");
            }
        }
        
        public Code_Devise_FRFEUR devise {
            get {
                return this.deviseField;
            }
            set {
                this.deviseField = value;
                this.OnPropertyChanged("devise");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prix-partiel")]
        public bool prixpartiel {
            get {
                return this.prixpartielField;
            }
            set {
                this.prixpartielField = value;
                this.OnPropertyChanged("prixpartiel");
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
