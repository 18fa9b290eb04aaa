namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("pvi-tfctc", Namespace="http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public partial class PVI_TFCTC_Type : object, System.ComponentModel.INotifyPropertyChanged {
        private string referenceexternepviField;

        private string intitulepieceannexeField;

        private Fondement_Taxation_Type[] fondementtaxationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-externe-pvi", DataType="nonNegativeInteger")]
        public string referenceexternepvi {
            get {
                return this.referenceexternepviField;
            }
            set {
                this.referenceexternepviField = value;
                this.OnPropertyChanged("referenceexternepvi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("intitule-piece-annexe")]
        public string intitulepieceannexe {
            get {
                return this.intitulepieceannexeField;
            }
            set {
                this.intitulepieceannexeField = value;
                this.OnPropertyChanged("intitulepieceannexe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fondement-taxation")]
        public Fondement_Taxation_Type[] fondementtaxation
        {
            get
            {
                return this.fondementtaxationField;
            }
            set
            {
                this.fondementtaxationField = value;
                this.OnPropertyChanged("fondementtaxation");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property) {
            if (this.PropertyChanged!=null) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Fondement_Taxation_Type : object, System.ComponentModel.INotifyPropertyChanged {

        private Fondement_Taxation_TypeTypebasetaxation typebasetaxationField;

        private string basetaxationField;

        private string basetaxation2Field;

        private string abattementligne63Field;

        private Article_Cgi_Associe_Type articlecgiassocieField;

        private string codedepartementtfctcField;

        private string codecommunetfctcField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("type-base-taxation")]
        public Fondement_Taxation_TypeTypebasetaxation typebasetaxation
        {
            get
            {
                return this.typebasetaxationField;
            }
            set
            {
                this.typebasetaxationField = value;
                this.OnPropertyChanged("typebasetaxation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("base-taxation", DataType="nonNegativeInteger")]
        public string basetaxation {
            get {
                return this.basetaxationField;
            }
            set {
                this.basetaxationField = value;
                this.OnPropertyChanged("basetaxation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("base-taxation2", DataType="nonNegativeInteger")]
        public string basetaxation2 {
            get {
                return this.basetaxation2Field;
            }
            set {
                this.basetaxation2Field = value;
                this.OnPropertyChanged("basetaxation2");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("abattement-ligne63", DataType="nonNegativeInteger")]
        public string abattementligne63 {
            get {
                return this.abattementligne63Field;
            }
            set {
                this.abattementligne63Field = value;
                this.OnPropertyChanged("abattementligne63");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("article-cgi-associe")]
        public Article_Cgi_Associe_Type articlecgiassocie
        {
            get
            {
                return this.articlecgiassocieField;
            }
            set
            {
                this.articlecgiassocieField = value;
                this.OnPropertyChanged("articlecgiassocie");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code-departement-tfctc")]
        public string codedepartementtfctc {
            get {
                return this.codedepartementtfctcField;
            }
            set {
                this.codedepartementtfctcField = value;
                this.OnPropertyChanged("codedepartementtfctc");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code-commune-tfctc", DataType="nonNegativeInteger")]
        public string codecommunetfctc {
            get {
                return this.codecommunetfctcField;
            }
            set {
                this.codecommunetfctcField = value;
                this.OnPropertyChanged("codecommunetfctc");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property) {
            if (this.PropertyChanged!=null) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Article_Cgi_Associe_Type : object, System.ComponentModel.INotifyPropertyChanged {

        private string numeroField;

        private string libelleField;

        private string niveau1Field;

        private string niveau2Field;

        private string niveau3Field;

        private string niveau4Field;

        private string niveau5Field;

        private string niveau6Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.OnPropertyChanged("numero");
            }
        }

        /// <remarks/>
        public string libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
                this.OnPropertyChanged("libelle");
            }
        }
        
        /// <remarks/>
        public string niveau1 {
            get {
                return this.niveau1Field;
            }
            set {
                this.niveau1Field = value;
                this.OnPropertyChanged("niveau1");
            }
        }
        
        /// <remarks/>
        public string niveau2 {
            get {
                return this.niveau2Field;
            }
            set {
                this.niveau2Field = value;
                this.OnPropertyChanged("niveau2");
            }
        }
        
        /// <remarks/>
        public string niveau3 {
            get {
                return this.niveau3Field;
            }
            set {
                this.niveau3Field = value;
                this.OnPropertyChanged("niveau3");
            }
        }
        
        /// <remarks/>
        public string niveau4 {
            get {
                return this.niveau4Field;
            }
            set {
                this.niveau4Field = value;
                this.OnPropertyChanged("niveau4");
            }
        }
        
        /// <remarks/>
        public string niveau5 {
            get {
                return this.niveau5Field;
            }
            set {
                this.niveau5Field = value;
                this.OnPropertyChanged("niveau5");
            }
        }
        
        /// <remarks/>
        public string niveau6 {
            get {
                return this.niveau6Field;
            }
            set {
                this.niveau6Field = value;
                this.OnPropertyChanged("niveau6");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property) {
            if (this.PropertyChanged!=null) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }

}
