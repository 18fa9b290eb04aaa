using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formalite_Convention_Type : INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private PartiesInscription[] partiesField;
        
        private Formalite_Convention_TypeCreancegarantie creancegarantieField;
        
        private Formalite_Et_Date_Type inscriptionhypothequeconventionnellerechargeableField;
        
        private Formalite_Et_Date_Type avenantField;
        
        private Droits_Type[] droitsField;
        
        private TexteConvention texteconventionField;

        public Redacteur_Type redacteur {
            get {
                return this.redacteurField;
            }
            set {
                this.redacteurField = value;
                OnPropertyChanged ("redacteur");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parties")]
        public PartiesInscription[] parties {
            get {
                return this.partiesField;
            }
            set {
                this.partiesField = value;
                OnPropertyChanged ("parties");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("creance-garantie")]
        public Formalite_Convention_TypeCreancegarantie creancegarantie {
            get {
                return this.creancegarantieField;
            }
            set {
                this.creancegarantieField = value;
                OnPropertyChanged ("creancegarantie");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inscription-hypotheque-conventionnelle-rechargeable")]
        public Formalite_Et_Date_Type inscriptionhypothequeconventionnellerechargeable {
            get {
                return this.inscriptionhypothequeconventionnellerechargeableField;
            }
            set {
                this.inscriptionhypothequeconventionnellerechargeableField = value;
                OnPropertyChanged ("inscriptionhypothequeconventionnellerechargeable");
            }
        }

        public Formalite_Et_Date_Type avenant {
            get {
                return this.avenantField;
            }
            set {
                this.avenantField = value;
                OnPropertyChanged ("avenant");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("droits")]
        public Droits_Type[] droits {
            get {
                return this.droitsField;
            }
            set {
                this.droitsField = value;
                OnPropertyChanged ("droits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("texte-convention")]
        public TexteConvention texteconvention {
            get {
                return this.texteconventionField;
            }
            set {
                this.texteconventionField = value;
                OnPropertyChanged ("texteconvention");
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
