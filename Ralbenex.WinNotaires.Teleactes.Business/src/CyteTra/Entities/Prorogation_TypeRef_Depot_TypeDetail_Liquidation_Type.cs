namespace CyteTra.Entities
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Prorogation_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] libellepieceField;
        
        private Ref_Depot_Type refdepotField;
        
        private Detail_Liquidation_Type1[] detailliquidationField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("detail-liquidation")]
        public Detail_Liquidation_Type1[] detailliquidation {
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
    public partial class Ref_Depot_Type : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string anneeField;

        private Ref_Depot_TypeCode codeField;

        private string sequenceField;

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

        public Ref_Depot_TypeCode code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
                this.OnPropertyChanged("code");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sequence
        {
            get
            {
                return this.sequenceField;
            }
            set
            {
                this.sequenceField = value;
                this.OnPropertyChanged("sequence");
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
    public partial class Detail_Liquidation_Type1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime dateliquidationField;
        
        private bool dateliquidationFieldSpecified;
        
        private decimal montantsalairesField;
        
        private decimal majorationsalairesField;
        
        private bool majorationsalairesFieldSpecified;
        
        private decimal montantfraisprorogationField;
        
        private bool montantfraisprorogationFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("majoration-salaires")]
        public decimal majorationsalaires {
            get {
                return this.majorationsalairesField;
            }
            set {
                this.majorationsalairesField = value;
                this.OnPropertyChanged("majorationsalaires");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool majorationsalairesSpecified {
            get {
                return this.majorationsalairesFieldSpecified;
            }
            set {
                this.majorationsalairesFieldSpecified = value;
                this.OnPropertyChanged("majorationsalairesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-frais-prorogation")]
        public decimal montantfraisprorogation {
            get {
                return this.montantfraisprorogationField;
            }
            set {
                this.montantfraisprorogationField = value;
                this.OnPropertyChanged("montantfraisprorogation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montantfraisprorogationSpecified {
            get {
                return this.montantfraisprorogationFieldSpecified;
            }
            set {
                this.montantfraisprorogationFieldSpecified = value;
                this.OnPropertyChanged("montantfraisprorogationSpecified");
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
