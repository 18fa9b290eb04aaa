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
    public class Depot_Acte_Vente_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Action_CH_Type actionCHField;
        
        private Enum_NatureFormaliteDepotActe natureformaliteField;
        
        private bool multidispositionField;
        
        private System.DateTime dateacteField;

        private System.DateTime[] dateactenField;

        private string typedocumentField;
        
        private Refus_Type refusField;
        
        private string domicileeluField;
        
        private Extrait_M1[] extraitm1Field;

        private Disposant_Beneficiaire_Type personnesField;

        public Action_CH_Type actionCH {
            get {
                return this.actionCHField;
            }
            set {
                this.actionCHField = value;
                this.OnPropertyChanged("actionCH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
        public Enum_NatureFormaliteDepotActe natureformalite {
            get {
                return this.natureformaliteField;
            }
            set {
                this.natureformaliteField = value;
                this.OnPropertyChanged("natureformalite");
            }
        }
        
        public bool multidisposition {
            get {
                return this.multidispositionField;
            }
            set {
                this.multidispositionField = value;
                this.OnPropertyChanged("multidisposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte", DataType="date")]
        public System.DateTime dateacte {
            get {
                return this.dateacteField;
            }
            set {
                this.dateacteField = value;
                this.OnPropertyChanged("dateacte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte-n", DataType="date")]
        public System.DateTime[] dateacten {
            get {
                return this.dateactenField;
            }
            set {
                this.dateactenField = value;
                this.OnPropertyChanged("dateacten");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("type-document")]
        public string typedocument {
            get {
                return this.typedocumentField;
            }
            set {
                this.typedocumentField = value;
                this.OnPropertyChanged("typedocument");
            }
        }
        
        public Refus_Type refus {
            get {
                return this.refusField;
            }
            set {
                this.refusField = value;
                this.OnPropertyChanged("refus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domicile-elu")]
        public string domicileelu {
            get {
                return this.domicileeluField;
            }
            set {
                this.domicileeluField = value;
                this.OnPropertyChanged("domicileelu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extrait-m1")]
        public Extrait_M1[] extraitm1 {
            get {
                return this.extraitm1Field;
            }
            set {
                this.extraitm1Field = value;
                this.OnPropertyChanged("extraitm1");
            }
        }

        public Disposant_Beneficiaire_Type personnes {
            get {
                return this.personnesField;
            }
            set {
                this.personnesField = value;
                this.OnPropertyChanged("personnes");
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
