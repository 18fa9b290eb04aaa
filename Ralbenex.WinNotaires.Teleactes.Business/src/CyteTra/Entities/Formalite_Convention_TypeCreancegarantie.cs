using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formalite_Convention_TypeCreancegarantie : INotifyPropertyChanged {
        
        private string nomsureteField;
        
        private decimal montantcapitalField;
        
        private decimal montantaccessoiresField;
        
        private decimal tauxinteretField;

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
