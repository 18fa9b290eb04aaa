using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Partie-Normalisee-Avenant", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Partie-Normalisee-Avenant", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PartieNormaliseeAvenant : INotifyPropertyChanged {
        
        private Paragraphe[] naturedateeffetdateecheanceField;
        
        private Paragraphe[] inscriptioninitialeField;
        
        private Paragraphe[] proprietairegreveField;
        
        private Paragraphe[] creancierField;
        
        private Paragraphe[] immeublegreveField;
        
        private Paragraphe[] montantrechargeableField;
        
        private Paragraphe[] certificationsField;
        
        [System.Xml.Serialization.XmlArrayAttribute("nature-date-effet-date-echeance")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] naturedateeffetdateecheance {
            get {
                return this.naturedateeffetdateecheanceField;
            }
            set {
                this.naturedateeffetdateecheanceField = value;
                OnPropertyChanged ("naturedateeffetdateecheance");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("inscription-initiale")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] inscriptioninitiale {
            get {
                return this.inscriptioninitialeField;
            }
            set {
                this.inscriptioninitialeField = value;
                OnPropertyChanged ("inscriptioninitiale");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("proprietaire-greve")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] proprietairegreve {
            get {
                return this.proprietairegreveField;
            }
            set {
                this.proprietairegreveField = value;
                OnPropertyChanged ("proprietairegreve");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] creancier {
            get {
                return this.creancierField;
            }
            set {
                this.creancierField = value;
                OnPropertyChanged ("creancier");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("immeuble-greve")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] immeublegreve {
            get {
                return this.immeublegreveField;
            }
            set {
                this.immeublegreveField = value;
                OnPropertyChanged ("immeublegreve");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("montant-rechargeable")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] montantrechargeable {
            get {
                return this.montantrechargeableField;
            }
            set {
                this.montantrechargeableField = value;
                OnPropertyChanged ("montantrechargeable");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certifications {
            get {
                return this.certificationsField;
            }
            set {
                this.certificationsField = value;
                OnPropertyChanged ("certifications");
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
