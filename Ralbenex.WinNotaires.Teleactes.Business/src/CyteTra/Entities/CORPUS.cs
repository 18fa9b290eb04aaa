namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class Paragraphes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("par")]
        public Paragraphe[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.OnPropertyChanged("Items");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("par", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public class Paragraphe : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] itemsField;
        
        private string[] textField;
        
        private @bool normaliseField;
        
        private string pageField;
        
        private string niveauField;
        
        private string policeField;

        private string tailleField;

        private ParagrapheGraisse graisseField;

        private bool graisseFieldSpecified;

        private @bool italiqueField;

        private bool italiqueFieldSpecified;

        private @bool souligneField;

        private bool souligneFieldSpecified;

        private ParagrapheInterligne interligneField;

        private bool interligneFieldSpecified;

        private ParagrapheAlignement alignementField;

        private bool alignementFieldSpecified;

        private string retrait1ligneField;
        
        private string interligneavantField;
        
        private string interligneapresField;
        
        public Paragraphe() {
            this.normaliseField = @bool.non;
            this.niveauField = "corps";
        }
        
        [System.Xml.Serialization.XmlElementAttribute("br", typeof(br))]
        [System.Xml.Serialization.XmlElementAttribute("par", typeof(Paragraphe))]
        [System.Xml.Serialization.XmlElementAttribute("table", typeof(Table))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.OnPropertyChanged("Items");
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.OnPropertyChanged("Text");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(@bool.non)]
        public @bool normalise {
            get {
                return this.normaliseField;
            }
            set {
                this.normaliseField = value;
                this.OnPropertyChanged("normalise");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
                this.OnPropertyChanged("page");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("corps")]
        public string niveau {
            get {
                return this.niveauField;
            }
            set {
                this.niveauField = value;
                this.OnPropertyChanged("niveau");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string police {
            get {
                return this.policeField;
            }
            set {
                this.policeField = value;
                this.OnPropertyChanged("police");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string taille {
            get {
                return this.tailleField;
            }
            set {
                this.tailleField = value;
                this.OnPropertyChanged("taille");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ParagrapheGraisse graisse {
            get {
                return this.graisseField;
            }
            set {
                this.graisseField = value;
                this.OnPropertyChanged("graisse");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool graisseSpecified {
            get {
                return this.graisseFieldSpecified;
            }
            set {
                this.graisseFieldSpecified = value;
                this.OnPropertyChanged("graisseSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public @bool italique {
            get {
                return this.italiqueField;
            }
            set {
                this.italiqueField = value;
                this.OnPropertyChanged("italique");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool italiqueSpecified {
            get {
                return this.italiqueFieldSpecified;
            }
            set {
                this.italiqueFieldSpecified = value;
                this.OnPropertyChanged("italiqueSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public @bool souligne {
            get {
                return this.souligneField;
            }
            set {
                this.souligneField = value;
                this.OnPropertyChanged("souligne");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool souligneSpecified {
            get {
                return this.souligneFieldSpecified;
            }
            set {
                this.souligneFieldSpecified = value;
                this.OnPropertyChanged("souligneSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ParagrapheInterligne interligne {
            get {
                return this.interligneField;
            }
            set {
                this.interligneField = value;
                this.OnPropertyChanged("interligne");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interligneSpecified {
            get {
                return this.interligneFieldSpecified;
            }
            set {
                this.interligneFieldSpecified = value;
                this.OnPropertyChanged("interligneSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ParagrapheAlignement alignement {
            get {
                return this.alignementField;
            }
            set {
                this.alignementField = value;
                this.OnPropertyChanged("alignement");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alignementSpecified {
            get {
                return this.alignementFieldSpecified;
            }
            set {
                this.alignementFieldSpecified = value;
                this.OnPropertyChanged("alignementSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("retrait-1ligne", DataType="positiveInteger")]
        public string retrait1ligne {
            get {
                return this.retrait1ligneField;
            }
            set {
                this.retrait1ligneField = value;
                this.OnPropertyChanged("retrait1ligne");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("interligne-avant", DataType="positiveInteger")]
        public string interligneavant {
            get {
                return this.interligneavantField;
            }
            set {
                this.interligneavantField = value;
                this.OnPropertyChanged("interligneavant");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("interligne-apres", DataType="positiveInteger")]
        public string interligneapres {
            get {
                return this.interligneapresField;
            }
            set {
                this.interligneapresField = value;
                this.OnPropertyChanged("interligneapres");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public class br : object, System.ComponentModel.INotifyPropertyChanged {
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class Table : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TableColumn[] tablecolumnField;
        
        private TableRow[] tablebodyField;
        
        private string widthField;
        
        private string heightField;
        
        [System.Xml.Serialization.XmlElementAttribute("table-column")]
        public TableColumn[] tablecolumn {
            get {
                return this.tablecolumnField;
            }
            set {
                this.tablecolumnField = value;
                this.OnPropertyChanged("tablecolumn");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("table-body")]
        [System.Xml.Serialization.XmlArrayItemAttribute("table-row", IsNullable=false)]
        public TableRow[] tablebody {
            get {
                return this.tablebodyField;
            }
            set {
                this.tablebodyField = value;
                this.OnPropertyChanged("tablebody");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.OnPropertyChanged("width");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.OnPropertyChanged("height");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Table-Column", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Table-Column", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class TableColumn : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string columnwidthField;
        
        [System.Xml.Serialization.XmlAttributeAttribute("column-width", DataType="nonNegativeInteger")]
        public string columnwidth {
            get {
                return this.columnwidthField;
            }
            set {
                this.columnwidthField = value;
                this.OnPropertyChanged("columnwidth");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Table-Row", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Table-Row", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class TableRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TableCell[] tablecellField;
        
        private string heightField;

        [System.Xml.Serialization.XmlElementAttribute("table-cell")]
        public TableCell[] tablecell {
            get {
                return this.tablecellField;
            }
            set {
                this.tablecellField = value;
                this.OnPropertyChanged("tablecell");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.OnPropertyChanged("height");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Table-Cell", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Table-Cell", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class TableCell : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Paragraphe[] parField;
        
        private string widthField;
        
        private string heightField;
        
        private string numbercolumnsspannedField;

        private string numberrowsspannedField;

        public TableCell() {
            this.numbercolumnsspannedField = "1";
            this.numberrowsspannedField = "1";
        }

        [System.Xml.Serialization.XmlElementAttribute("par")]
        public Paragraphe[] par {
            get {
                return this.parField;
            }
            set {
                this.parField = value;
                this.OnPropertyChanged("par");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.OnPropertyChanged("width");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.OnPropertyChanged("height");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("number-columns-spanned", DataType="positiveInteger")]
        [System.ComponentModel.DefaultValueAttribute("1")]
        public string numbercolumnsspanned {
            get {
                return this.numbercolumnsspannedField;
            }
            set {
                this.numbercolumnsspannedField = value;
                this.OnPropertyChanged("numbercolumnsspanned");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("number-rows-spanned", DataType="positiveInteger")]
        [System.ComponentModel.DefaultValueAttribute("1")]
        public string numberrowsspanned {
            get {
                return this.numberrowsspannedField;
            }
            set {
                this.numberrowsspannedField = value;
                this.OnPropertyChanged("numberrowsspanned");
            }
        }

        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
