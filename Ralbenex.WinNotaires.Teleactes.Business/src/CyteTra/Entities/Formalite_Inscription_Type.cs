using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formalite_Inscription_Type : INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private PartiesInscription[] partiesField;
        
        private Immeuble_Type[] immeublegreveField;
        
        private Creance_Garantie_Type creancegarantieField;
        
        private Droits_Type[] droitsField;
        
        private TexteInscription texteinscriptionField;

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
        
        [System.Xml.Serialization.XmlElementAttribute("immeuble-greve")]
        public Immeuble_Type[] immeublegreve {
            get {
                return this.immeublegreveField;
            }
            set {
                this.immeublegreveField = value;
                OnPropertyChanged ("immeublegreve");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("creance-garantie")]
        public Creance_Garantie_Type creancegarantie {
            get {
                return this.creancegarantieField;
            }
            set {
                this.creancegarantieField = value;
                OnPropertyChanged ("creancegarantie");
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
        
        [System.Xml.Serialization.XmlElementAttribute("texte-inscription")]
        public TexteInscription texteinscription {
            get {
                return this.texteinscriptionField;
            }
            set {
                this.texteinscriptionField = value;
                OnPropertyChanged ("texteinscription");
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
