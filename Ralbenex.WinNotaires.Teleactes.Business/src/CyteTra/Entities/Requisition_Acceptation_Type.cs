namespace CyteTra.Entities
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("requisition-acceptation", Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public partial class Requisition_Acceptation_Type : object, System.ComponentModel.INotifyPropertyChanged {

        private string libellechField;

        private Numero_Dossier_Type1 numerodossierField;

        private System.DateTime datedepotField;

        private Reference_Requisition_Type referencerequisitionField;

        private Requisition_Initiale_Type1 requisitioninitialeField;

        private Reference_Document_Acceptation_Type referencedocumentField;

        private System.DateTime datemajfichierField;

        private bool datemajfichierFieldSpecified;

        private Conservateur_Type2 conservateurField;

        private Cosignataire_Type2 cosignataireField;

        private System.DateTime datesignatureField;

        private bool datesignatureFieldSpecified;

        private byte[] documentcopieField;

        private byte[] etatreponseField;

        private byte[] annexeusagerField;

        private byte[] certificatconservateurField;

        private Requisition_Acceptation_TypeTypereponsech typereponsechField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("libelle-ch")]
        public string libellech {
            get {
                return this.libellechField;
            }
            set {
                this.libellechField = value;
                this.OnPropertyChanged("libellech");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("numero-dossier")]
        public Numero_Dossier_Type1 numerodossier {
            get {
                return this.numerodossierField;
            }
            set {
                this.numerodossierField = value;
                this.OnPropertyChanged("numerodossier");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-requisition")]
        public Reference_Requisition_Type referencerequisition {
            get {
                return this.referencerequisitionField;
            }
            set {
                this.referencerequisitionField = value;
                this.OnPropertyChanged("referencerequisition");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("requisition-initiale")]
        public Requisition_Initiale_Type1 requisitioninitiale {
            get {
                return this.requisitioninitialeField;
            }
            set {
                this.requisitioninitialeField = value;
                this.OnPropertyChanged("requisitioninitiale");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-document")]
        public Reference_Document_Acceptation_Type referencedocument {
            get {
                return this.referencedocumentField;
            }
            set {
                this.referencedocumentField = value;
                this.OnPropertyChanged("referencedocument");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-maj-fichier", DataType="date")]
        public System.DateTime datemajfichier {
            get {
                return this.datemajfichierField;
            }
            set {
                this.datemajfichierField = value;
                this.OnPropertyChanged("datemajfichier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datemajfichierSpecified {
            get {
                return this.datemajfichierFieldSpecified;
            }
            set {
                this.datemajfichierFieldSpecified = value;
                this.OnPropertyChanged("datemajfichierSpecified");
            }
        }
        
        /// <remarks/>
        public Conservateur_Type2 conservateur {
            get {
                return this.conservateurField;
            }
            set {
                this.conservateurField = value;
                this.OnPropertyChanged("conservateur");
            }
        }
        
        /// <remarks/>
        public Cosignataire_Type2 cosignataire {
            get {
                return this.cosignataireField;
            }
            set {
                this.cosignataireField = value;
                this.OnPropertyChanged("cosignataire");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date-signature", DataType="date")]
        public System.DateTime datesignature {
            get {
                return this.datesignatureField;
            }
            set {
                this.datesignatureField = value;
                this.OnPropertyChanged("datesignature");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datesignatureSpecified {
            get {
                return this.datesignatureFieldSpecified;
            }
            set {
                this.datesignatureFieldSpecified = value;
                this.OnPropertyChanged("datesignatureSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document-copie", DataType="base64Binary")]
        public byte[] documentcopie {
            get {
                return this.documentcopieField;
            }
            set {
                this.documentcopieField = value;
                this.OnPropertyChanged("documentcopie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("etat-reponse", DataType="base64Binary")]
        public byte[] etatreponse {
            get {
                return this.etatreponseField;
            }
            set {
                this.etatreponseField = value;
                this.OnPropertyChanged("etatreponse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("annexe-usager", DataType="base64Binary")]
        public byte[] annexeusager {
            get {
                return this.annexeusagerField;
            }
            set {
                this.annexeusagerField = value;
                this.OnPropertyChanged("annexeusager");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("certificat-conservateur", DataType="base64Binary")]
        public byte[] certificatconservateur {
            get {
                return this.certificatconservateurField;
            }
            set {
                this.certificatconservateurField = value;
                this.OnPropertyChanged("certificatconservateur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type-reponse-ch")]
        public Requisition_Acceptation_TypeTypereponsech typereponsech {
            get {
                return this.typereponsechField;
            }
            set {
                this.typereponsechField = value;
                this.OnPropertyChanged("typereponsech");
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Numero_Dossier_Type", Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Numero_Dossier_Type", Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Numero_Dossier_Type1 : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private string anneeField;
        
        private string sequenceField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Reference_Requisition_Type : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private string anneeField;
        
        private string codeField;
        
        private string sequenceField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        public string code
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
        
        /// <remarks/>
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Requisition_Initiale_Type", Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Requisition_Initiale_Type", Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Requisition_Initiale_Type1 : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private string chdepotField;
        
        private Reference_Requisition_Type referencerequisitioninitialeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ch-depot")]
        public string chdepot
        {
            get
            {
                return this.chdepotField;
            }
            set
            {
                this.chdepotField = value;
                this.OnPropertyChanged("chdepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-requisition-initiale")]
        public Reference_Requisition_Type referencerequisitioninitiale
        {
            get
            {
                return this.referencerequisitioninitialeField;
            }
            set
            {
                this.referencerequisitioninitialeField = value;
                this.OnPropertyChanged("referencerequisitioninitiale");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Reference_Document_Acceptation_Type : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private string chdepotField;
        
        private Reference_Document_Type referenceformaliteField;
        
        private bool documenttrouveField;
        
        private string libcertificationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ch-depot")]
        public string chdepot
        {
            get
            {
                return this.chdepotField;
            }
            set
            {
                this.chdepotField = value;
                this.OnPropertyChanged("chdepot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference-formalite")]
        public Reference_Document_Type referenceformalite
        {
            get
            {
                return this.referenceformaliteField;
            }
            set
            {
                this.referenceformaliteField = value;
                this.OnPropertyChanged("referenceformalite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document-trouve")]
        public bool documenttrouve
        {
            get
            {
                return this.documenttrouveField;
            }
            set
            {
                this.documenttrouveField = value;
                this.OnPropertyChanged("documenttrouve");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lib-certification")]
        public string libcertification
        {
            get
            {
                return this.libcertificationField;
            }
            set
            {
                this.libcertificationField = value;
                this.OnPropertyChanged("libcertification");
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Conservateur_Type", Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Conservateur_Type", Namespace="http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Conservateur_Type2 : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private string libconservateurField;
        
        private string prenomconservateurField;
        
        private string nomconservateurField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lib-conservateur")]
        public string libconservateur
        {
            get
            {
                return this.libconservateurField;
            }
            set
            {
                this.libconservateurField = value;
                this.OnPropertyChanged("libconservateur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prenom-conservateur")]
        public string prenomconservateur
        {
            get
            {
                return this.prenomconservateurField;
            }
            set
            {
                this.prenomconservateurField = value;
                this.OnPropertyChanged("prenomconservateur");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nom-conservateur")]
        public string nomconservateur
        {
            get
            {
                return this.nomconservateurField;
            }
            set
            {
                this.nomconservateurField = value;
                this.OnPropertyChanged("nomconservateur");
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
