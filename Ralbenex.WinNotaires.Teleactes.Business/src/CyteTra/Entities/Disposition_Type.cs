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
    public class Disposition_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identifiantdispositionField;
        
        private Enum_Type_Disposition typedispositionField;
        
        private bool chargesField;
        
        private decimal prixevaluationField;
        
        private bool prixevaluationFieldSpecified;
        
        private decimal chargeaugmentativeField;
        
        private bool chargeaugmentativeFieldSpecified;
        
        private bool cessionpartielleField;
        
        private bool transfertproprieteField;
        
        private Enum_Modalites_Paiement[] modalitepaiementField;
        
        private Immeuble_Disposition_Type[] immeubledispositionField;
        
        private Partie_Disposition_Type[] partiedispositionField;
        
        [System.Xml.Serialization.XmlElementAttribute("identifiant-disposition")]
        public string identifiantdisposition {
            get {
                return this.identifiantdispositionField;
            }
            set {
                this.identifiantdispositionField = value;
                this.OnPropertyChanged("identifiantdisposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("type-disposition")]
        public Enum_Type_Disposition typedisposition {
            get {
                return this.typedispositionField;
            }
            set {
                this.typedispositionField = value;
                this.OnPropertyChanged("typedisposition");
            }
        }
        
        public bool charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
                this.OnPropertyChanged("charges");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prix-evaluation")]
        public decimal prixevaluation {
            get {
                return this.prixevaluationField;
            }
            set {
                this.prixevaluationField = value;
                this.OnPropertyChanged("prixevaluation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prixevaluationSpecified {
            get {
                return this.prixevaluationFieldSpecified;
            }
            set {
                this.prixevaluationFieldSpecified = value;
                this.OnPropertyChanged("prixevaluationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("charge-augmentative")]
        public decimal chargeaugmentative {
            get {
                return this.chargeaugmentativeField;
            }
            set {
                this.chargeaugmentativeField = value;
                this.OnPropertyChanged("chargeaugmentative");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargeaugmentativeSpecified {
            get {
                return this.chargeaugmentativeFieldSpecified;
            }
            set {
                this.chargeaugmentativeFieldSpecified = value;
                this.OnPropertyChanged("chargeaugmentativeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cession-partielle")]
        public bool cessionpartielle {
            get {
                return this.cessionpartielleField;
            }
            set {
                this.cessionpartielleField = value;
                this.OnPropertyChanged("cessionpartielle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("transfert-propriete")]
        public bool transfertpropriete {
            get {
                return this.transfertproprieteField;
            }
            set {
                this.transfertproprieteField = value;
                this.OnPropertyChanged("transfertpropriete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("modalite-paiement")]
        public Enum_Modalites_Paiement[] modalitepaiement {
            get {
                return this.modalitepaiementField;
            }
            set {
                this.modalitepaiementField = value;
                this.OnPropertyChanged("modalitepaiement");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("immeuble-disposition")]
        public Immeuble_Disposition_Type[] immeubledisposition {
            get {
                return this.immeubledispositionField;
            }
            set {
                this.immeubledispositionField = value;
                this.OnPropertyChanged("immeubledisposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("partie-disposition")]
        public Partie_Disposition_Type[] partiedisposition {
            get {
                return this.partiedispositionField;
            }
            set {
                this.partiedispositionField = value;
                this.OnPropertyChanged("partiedisposition");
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
