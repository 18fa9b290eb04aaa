using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Creance_Garantie_Type : INotifyPropertyChanged {
        
        private string nomsureteField;
        
        private decimal montantcapitalField;
        
        private System.DateTime dateexigibiliteField;
        
        private bool dateexigibiliteFieldSpecified;
        
        private decimal tauxinteretField;
        
        private bool tauxinteretFieldSpecified;
        
        private decimal montantaccessoiresField;
        
        private decimal sommerechargeableField;
        
        private bool sommerechargeableFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("nom-surete")]
        public string nomsurete {
            get {
                return this.nomsureteField;
            }
            set {
                this.nomsureteField = value;
                OnPropertyChanged ("nomsurete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-capital")]
        public decimal montantcapital {
            get {
                return this.montantcapitalField;
            }
            set {
                this.montantcapitalField = value;
                OnPropertyChanged ("montantcapital");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-exigibilite", DataType="date")]
        public System.DateTime dateexigibilite {
            get {
                return this.dateexigibiliteField;
            }
            set {
                this.dateexigibiliteField = value;
                OnPropertyChanged ("dateexigibilite");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateexigibiliteSpecified {
            get {
                return this.dateexigibiliteFieldSpecified;
            }
            set {
                this.dateexigibiliteFieldSpecified = value;
                OnPropertyChanged ("dateexigibiliteSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("taux-interet")]
        public decimal tauxinteret {
            get {
                return this.tauxinteretField;
            }
            set {
                this.tauxinteretField = value;
                OnPropertyChanged ("tauxinteret");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tauxinteretSpecified {
            get {
                return this.tauxinteretFieldSpecified;
            }
            set {
                this.tauxinteretFieldSpecified = value;
                OnPropertyChanged ("tauxinteretSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-accessoires")]
        public decimal montantaccessoires {
            get {
                return this.montantaccessoiresField;
            }
            set {
                this.montantaccessoiresField = value;
                OnPropertyChanged ("montantaccessoires");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("somme-rechargeable")]
        public decimal sommerechargeable {
            get {
                return this.sommerechargeableField;
            }
            set {
                this.sommerechargeableField = value;
                OnPropertyChanged ("sommerechargeable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sommerechargeableSpecified {
            get {
                return this.sommerechargeableFieldSpecified;
            }
            set {
                this.sommerechargeableFieldSpecified = value;
                OnPropertyChanged ("sommerechargeableSpecified");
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
