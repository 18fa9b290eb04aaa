using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Depot_Convention_Type : INotifyPropertyChanged {
        
        private Action_CH_Type actionCHField;
        
        private Enum_Nature_Formalite_Convention_Rechargement natureformaliteField;
        
        private System.DateTime dateacteField;
        
        private System.DateTime[] dateactenField;
        
        private Refus_Type refusField;
        
        private bool chargesField;
        
        private string domicileeluField;
        
        private Disposant_Beneficiaire_Type personnesField;
        
        private System.DateTime dateinscriptioninitialeField;

        public Action_CH_Type actionCH {
            get {
                return this.actionCHField;
            }
            set {
                this.actionCHField = value;
                OnPropertyChanged ("actionCH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
        public Enum_Nature_Formalite_Convention_Rechargement natureformalite {
            get {
                return this.natureformaliteField;
            }
            set {
                this.natureformaliteField = value;
                OnPropertyChanged ("natureformalite");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte", DataType="date")]
        public System.DateTime dateacte {
            get {
                return this.dateacteField;
            }
            set {
                this.dateacteField = value;
                OnPropertyChanged ("dateacte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-acte-n", DataType="date")]
        public System.DateTime[] dateacten {
            get {
                return this.dateactenField;
            }
            set {
                this.dateactenField = value;
                OnPropertyChanged ("dateacten");
            }
        }

        public Refus_Type refus {
            get {
                return this.refusField;
            }
            set {
                this.refusField = value;
                OnPropertyChanged ("refus");
            }
        }
        
        public bool charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
                OnPropertyChanged ("charges");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domicile-elu")]
        public string domicileelu {
            get {
                return this.domicileeluField;
            }
            set {
                this.domicileeluField = value;
                OnPropertyChanged ("domicileelu");
            }
        }

        public Disposant_Beneficiaire_Type personnes {
            get {
                return this.personnesField;
            }
            set {
                this.personnesField = value;
                OnPropertyChanged ("personnes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-inscription-initiale", DataType="date")]
        public System.DateTime dateinscriptioninitiale {
            get {
                return this.dateinscriptioninitialeField;
            }
            set {
                this.dateinscriptioninitialeField = value;
                OnPropertyChanged ("dateinscriptioninitiale");
            }
        }
        #region " INotifyPropertyChanged Implementation"

        /// <summary>
        /// Event when a property is changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property that is has been updated.
        /// </summary>
        /// <param name="Property"></param>
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    

        #endregion
}
}
