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
    public class Partie_normalisee : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] dateredacteurField;
        
        private Paragraphe[] qualificationjuridiqueField;
        
        private Paragraphe[] etatcivilpartiesField;
        
        private Paragraphe[] designationimmeubleField;
        
        private Paragraphe[] effetrelatifField;
        
        private Partie_normaliseeAutresoperationsapublier autresoperationsapublierField;

        private Paragraphe[] chargesconditionsField;
        
        private Paragraphe[] proprieteentreejouissanceField;
        
        private Paragraphe[] prixmodalitespaiementField;
        
        private Paragraphe[] declfiscaleField;
        
        private Paragraphe[] projetliqdroitsField;
        
        private Paragraphe[] mentionclotureField;
        
        private Paragraphe[] renvoisinfineField;
        
        [System.Xml.Serialization.XmlArrayAttribute("date-redacteur")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] dateredacteur {
            get {
                return this.dateredacteurField;
            }
            set {
                this.dateredacteurField = value;
                this.OnPropertyChanged("dateredacteur");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("qualification-juridique")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] qualificationjuridique {
            get {
                return this.qualificationjuridiqueField;
            }
            set {
                this.qualificationjuridiqueField = value;
                this.OnPropertyChanged("qualificationjuridique");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("etat-civil-parties")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] etatcivilparties {
            get {
                return this.etatcivilpartiesField;
            }
            set {
                this.etatcivilpartiesField = value;
                this.OnPropertyChanged("etatcivilparties");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("designation-immeuble")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] designationimmeuble {
            get {
                return this.designationimmeubleField;
            }
            set {
                this.designationimmeubleField = value;
                this.OnPropertyChanged("designationimmeuble");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("effet-relatif")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] effetrelatif {
            get {
                return this.effetrelatifField;
            }
            set {
                this.effetrelatifField = value;
                this.OnPropertyChanged("effetrelatif");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("autres-operations-a-publier")]
        public Partie_normaliseeAutresoperationsapublier autresoperationsapublier {
            get {
                return this.autresoperationsapublierField;
            }
            set {
                this.autresoperationsapublierField = value;
                this.OnPropertyChanged("autresoperationsapublier");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("charges-conditions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] chargesconditions {
            get {
                return this.chargesconditionsField;
            }
            set {
                this.chargesconditionsField = value;
                this.OnPropertyChanged("chargesconditions");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("propriete-entree-jouissance")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] proprieteentreejouissance {
            get {
                return this.proprieteentreejouissanceField;
            }
            set {
                this.proprieteentreejouissanceField = value;
                this.OnPropertyChanged("proprieteentreejouissance");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("prix-modalites-paiement")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] prixmodalitespaiement {
            get {
                return this.prixmodalitespaiementField;
            }
            set {
                this.prixmodalitespaiementField = value;
                this.OnPropertyChanged("prixmodalitespaiement");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("decl-fiscale")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] declfiscale {
            get {
                return this.declfiscaleField;
            }
            set {
                this.declfiscaleField = value;
                this.OnPropertyChanged("declfiscale");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("projet-liq-droits")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] projetliqdroits {
            get {
                return this.projetliqdroitsField;
            }
            set {
                this.projetliqdroitsField = value;
                this.OnPropertyChanged("projetliqdroits");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("mention-cloture")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] mentioncloture {
            get {
                return this.mentionclotureField;
            }
            set {
                this.mentionclotureField = value;
                this.OnPropertyChanged("mentioncloture");
            }
        }


        [System.Xml.Serialization.XmlArrayAttribute("renvois-in-fine")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] renvoisinfine {
            get {
                return this.renvoisinfineField;
            }
            set {
                this.renvoisinfineField = value;
                this.OnPropertyChanged("renvoisinfine");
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
