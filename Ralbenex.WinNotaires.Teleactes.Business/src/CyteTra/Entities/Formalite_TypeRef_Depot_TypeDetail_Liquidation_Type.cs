namespace CyteTra.Entities
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Formalite_Type", Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Formalite_Type", Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Formalite_Type1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] libellepieceField;

        private System.DateTime dateredactionacteField;
        
        private bool dateredactionacteFieldSpecified;
        
        private Ref_Depot_Type refdepotField;
        
        private Ref_Enliassement_Type[] refenliassementField;
        
        private Reference_Inscription_Initiale_Type referenceinscriptioninitialeField;
        
        private Detail_Liquidation_Type[] detailliquidationField;
        
        [System.Xml.Serialization.XmlElementAttribute("libelle-piece")]
        public string[] libellepiece {
            get {
                return this.libellepieceField;
            }
            set {
                this.libellepieceField = value;
                this.OnPropertyChanged("libellepiece");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-redaction-acte", DataType="date")]
        public System.DateTime dateredactionacte {
            get {
                return this.dateredactionacteField;
            }
            set {
                this.dateredactionacteField = value;
                this.OnPropertyChanged("dateredactionacte");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateredactionacteSpecified {
            get {
                return this.dateredactionacteFieldSpecified;
            }
            set {
                this.dateredactionacteFieldSpecified = value;
                this.OnPropertyChanged("dateredactionacteSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ref-depot")]
        public Ref_Depot_Type refdepot {
            get {
                return this.refdepotField;
            }
            set {
                this.refdepotField = value;
                this.OnPropertyChanged("refdepot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ref-enliassement")]
        public Ref_Enliassement_Type[] refenliassement {
            get {
                return this.refenliassementField;
            }
            set {
                this.refenliassementField = value;
                this.OnPropertyChanged("refenliassement");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("reference-inscription-initiale")]
        public Reference_Inscription_Initiale_Type referenceinscriptioninitiale {
            get {
                return this.referenceinscriptioninitialeField;
            }
            set {
                this.referenceinscriptioninitialeField = value;
                this.OnPropertyChanged("referenceinscriptioninitiale");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("detail-liquidation")]
        public Detail_Liquidation_Type[] detailliquidation {
            get {
                return this.detailliquidationField;
            }
            set {
                this.detailliquidationField = value;
                this.OnPropertyChanged("detailliquidation");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Ref_Enliassement_Type : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string anneeField;

        private Ref_Enliassement_TypeLettreenliassement lettreenliassementField;

        private string numeroenliassementField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee
        {
            get
            {
                return this.anneeField;
            }
            set
            {
                this.anneeField = value;
                this.OnPropertyChanged("annee");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("lettre-enliassement")]
        public Ref_Enliassement_TypeLettreenliassement lettreenliassement
        {
            get
            {
                return this.lettreenliassementField;
            }
            set
            {
                this.lettreenliassementField = value;
                this.OnPropertyChanged("lettreenliassement");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("numero-enliassement", DataType="nonNegativeInteger")]
        public string numeroenliassement
        {
            get
            {
                return this.numeroenliassementField;
            }
            set
            {
                this.numeroenliassementField = value;
                this.OnPropertyChanged("numeroenliassement");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Reference_Inscription_Initiale_Type : object, System.ComponentModel.INotifyPropertyChanged {

        private System.DateTime datedepotField;

        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("date-depot", DataType="date")]
        public System.DateTime datedepot {
            get {
                return this.datedepotField;
            }
            set {
                this.datedepotField = value;
                this.OnPropertyChanged("datedepot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ref-type1", typeof(Ref1_Type1_Type))]
        [System.Xml.Serialization.XmlElementAttribute("ref-type2", typeof(Ref_Type2_Type))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
                this.OnPropertyChanged("Item");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Ref1_Type1_Type : object, System.ComponentModel.INotifyPropertyChanged {

        private string anneeField;

        private Enum_Lettre_Enliassement lettreenliassementField;

        private string numeroenliassementField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee {
            get {
                return this.anneeField;
            }
            set {
                this.anneeField = value;
                this.OnPropertyChanged("annee");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("lettre-enliassement")]
        public Enum_Lettre_Enliassement lettreenliassement {
            get {
                return this.lettreenliassementField;
            }
            set {
                this.lettreenliassementField = value;
                this.OnPropertyChanged("lettreenliassement");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("numero-enliassement", DataType="nonNegativeInteger")]
        public string numeroenliassement {
            get {
                return this.numeroenliassementField;
            }
            set {
                this.numeroenliassementField = value;
                this.OnPropertyChanged("numeroenliassement");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Detail_Liquidation_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime dateliquidationField;
        
        private bool dateliquidationFieldSpecified;
        
        private decimal montanthorsplusvalueetTFCTCField;
        
        private bool montanthorsplusvalueetTFCTCFieldSpecified;
        
        private decimal montantplusvalueField;
        
        private bool montantplusvalueFieldSpecified;
        
        private decimal montantTFCTCField;
        
        private bool montantTFCTCFieldSpecified;
        
        private decimal montantpenalitestaxesField;
        
        private bool montantpenalitestaxesFieldSpecified;
        
        private decimal montantpenalitesplusvalueField;
        
        private bool montantpenalitesplusvalueFieldSpecified;
        
        private decimal montantpenalitesTFCTCField;
        
        private bool montantpenalitesTFCTCFieldSpecified;
        
        private decimal montantsalairesField;
        
        private decimal montantfraisformaliteField;
        
        private bool montantfraisformaliteFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("date-liquidation", DataType="date")]
        public System.DateTime dateliquidation {
            get {
                return this.dateliquidationField;
            }
            set {
                this.dateliquidationField = value;
                this.OnPropertyChanged("dateliquidation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateliquidationSpecified {
            get {
                return this.dateliquidationFieldSpecified;
            }
            set {
                this.dateliquidationFieldSpecified = value;
                this.OnPropertyChanged("dateliquidationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-hors-plus-value-et-TFCTC")]
        public decimal montanthorsplusvalueetTFCTC {
            get {
                return this.montanthorsplusvalueetTFCTCField;
            }
            set {
                this.montanthorsplusvalueetTFCTCField = value;
                this.OnPropertyChanged("montanthorsplusvalueetTFCTC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montanthorsplusvalueetTFCTCSpecified {
            get {
                return this.montanthorsplusvalueetTFCTCFieldSpecified;
            }
            set {
                this.montanthorsplusvalueetTFCTCFieldSpecified = value;
                this.OnPropertyChanged("montanthorsplusvalueetTFCTCSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-plus-value")]
        public decimal montantplusvalue {
            get {
                return this.montantplusvalueField;
            }
            set {
                this.montantplusvalueField = value;
                this.OnPropertyChanged("montantplusvalue");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantplusvalueSpecified {
            get {
                return this.montantplusvalueFieldSpecified;
            }
            set {
                this.montantplusvalueFieldSpecified = value;
                this.OnPropertyChanged("montantplusvalueSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-TFCTC")]
        public decimal montantTFCTC {
            get {
                return this.montantTFCTCField;
            }
            set {
                this.montantTFCTCField = value;
                this.OnPropertyChanged("montantTFCTC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantTFCTCSpecified {
            get {
                return this.montantTFCTCFieldSpecified;
            }
            set {
                this.montantTFCTCFieldSpecified = value;
                this.OnPropertyChanged("montantTFCTCSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-penalites-taxes")]
        public decimal montantpenalitestaxes {
            get {
                return this.montantpenalitestaxesField;
            }
            set {
                this.montantpenalitestaxesField = value;
                this.OnPropertyChanged("montantpenalitestaxes");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantpenalitestaxesSpecified {
            get {
                return this.montantpenalitestaxesFieldSpecified;
            }
            set {
                this.montantpenalitestaxesFieldSpecified = value;
                this.OnPropertyChanged("montantpenalitestaxesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-penalites-plus-value")]
        public decimal montantpenalitesplusvalue {
            get {
                return this.montantpenalitesplusvalueField;
            }
            set {
                this.montantpenalitesplusvalueField = value;
                this.OnPropertyChanged("montantpenalitesplusvalue");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantpenalitesplusvalueSpecified {
            get {
                return this.montantpenalitesplusvalueFieldSpecified;
            }
            set {
                this.montantpenalitesplusvalueFieldSpecified = value;
                this.OnPropertyChanged("montantpenalitesplusvalueSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-penalites-TFCTC")]
        public decimal montantpenalitesTFCTC {
            get {
                return this.montantpenalitesTFCTCField;
            }
            set {
                this.montantpenalitesTFCTCField = value;
                this.OnPropertyChanged("montantpenalitesTFCTC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantpenalitesTFCTCSpecified {
            get {
                return this.montantpenalitesTFCTCFieldSpecified;
            }
            set {
                this.montantpenalitesTFCTCFieldSpecified = value;
                this.OnPropertyChanged("montantpenalitesTFCTCSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-salaires")]
        public decimal montantsalaires {
            get {
                return this.montantsalairesField;
            }
            set {
                this.montantsalairesField = value;
                this.OnPropertyChanged("montantsalaires");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-frais-formalite")]
        public decimal montantfraisformalite {
            get {
                return this.montantfraisformaliteField;
            }
            set {
                this.montantfraisformaliteField = value;
                this.OnPropertyChanged("montantfraisformalite");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantfraisformaliteSpecified {
            get {
                return this.montantfraisformaliteFieldSpecified;
            }
            set {
                this.montantfraisformaliteFieldSpecified = value;
                this.OnPropertyChanged("montantfraisformaliteSpecified");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}
