using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Partie-Normalisee-Convention", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Partie-Normalisee-Convention", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PartieNormaliseeConvention : INotifyPropertyChanged {
        
        private Paragraphe[] designationproprietaireField;
        
        private Paragraphe[] designationcreancierField;
        
        private Paragraphe[] hypothequeconventionnellerechargeableField;
        
        private Paragraphe[] affectationcreancegarantieField;
        
        private Paragraphe[] certificationsField;
        
        private Paragraphe[] formalitesField;
        
        [System.Xml.Serialization.XmlArrayAttribute("designation-proprietaire")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] designationproprietaire {
            get {
                return this.designationproprietaireField;
            }
            set {
                this.designationproprietaireField = value;
                OnPropertyChanged ("designationproprietaire");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("designation-creancier")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] designationcreancier {
            get {
                return this.designationcreancierField;
            }
            set {
                this.designationcreancierField = value;
                OnPropertyChanged ("designationcreancier");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("hypotheque-conventionnelle-rechargeable")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] hypothequeconventionnellerechargeable {
            get {
                return this.hypothequeconventionnellerechargeableField;
            }
            set {
                this.hypothequeconventionnellerechargeableField = value;
                OnPropertyChanged ("hypothequeconventionnellerechargeable");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("affectation-creance-garantie")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] affectationcreancegarantie {
            get {
                return this.affectationcreancegarantieField;
            }
            set {
                this.affectationcreancegarantieField = value;
                OnPropertyChanged ("affectationcreancegarantie");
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] formalites {
            get {
                return this.formalitesField;
            }
            set {
                this.formalitesField = value;
                OnPropertyChanged ("formalites");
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
