namespace Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tMSG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tMSGINFOMSG[] iNFOMSGField;

        private tMSGCLEMSG[] rEFMSGField;

        [System.Xml.Serialization.XmlElementAttribute("INFOMSG", Order=0)]
        public tMSGINFOMSG[] INFOMSG {
            get {
                return this.iNFOMSGField;
            }
            set {
                this.iNFOMSGField = value;
                this.RaisePropertyChanged("INFOMSG");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CLEMSG", IsNullable=false)]
        public tMSGCLEMSG[] REFMSG {
            get {
                return this.rEFMSGField;
            }
            set {
                this.rEFMSGField = value;
                this.RaisePropertyChanged("REFMSG");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tMSGINFOMSG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tMSGINFOMSGTYPEMSG tYPEMSGField;
        
        private string iDMSGField;
        
        private string lIBMSGField;
        
        private string cPLMSGField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tMSGINFOMSGTYPEMSG TYPEMSG {
            get {
                return this.tYPEMSGField;
            }
            set {
                this.tYPEMSGField = value;
                this.RaisePropertyChanged("TYPEMSG");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string IDMSG {
            get {
                return this.iDMSGField;
            }
            set {
                this.iDMSGField = value;
                this.RaisePropertyChanged("IDMSG");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LIBMSG {
            get {
                return this.lIBMSGField;
            }
            set {
                this.lIBMSGField = value;
                this.RaisePropertyChanged("LIBMSG");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CPLMSG {
            get {
                return this.cPLMSGField;
            }
            set {
                this.cPLMSGField = value;
                this.RaisePropertyChanged("CPLMSG");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tLIB : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDLIBField;
        
        private string tXTLIBField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string IDLIB {
            get {
                return this.iDLIBField;
            }
            set {
                this.iDLIBField = value;
                this.RaisePropertyChanged("IDLIB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TXTLIB {
            get {
                return this.tXTLIBField;
            }
            set {
                this.tXTLIBField = value;
                this.RaisePropertyChanged("TXTLIB");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tEXTRAIT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime tIMESTAMPField;
        
        private System.DateTime dTDEBField;
        
        private System.DateTime dTFINField;
        
        private string dEVISEField;

        private decimal sOLDEDEBField;
        
        private decimal sOLDEFINField;
        
        private string nBOPEField;
        
        private tCPT cPTRELField;
        
        private tEXTRAITLIGNE[] lIGNESField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime TIMESTAMP {
            get {
                return this.tIMESTAMPField;
            }
            set {
                this.tIMESTAMPField = value;
                this.RaisePropertyChanged("TIMESTAMP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime DTDEB {
            get {
                return this.dTDEBField;
            }
            set {
                this.dTDEBField = value;
                this.RaisePropertyChanged("DTDEB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime DTFIN {
            get {
                return this.dTFINField;
            }
            set {
                this.dTFINField = value;
                this.RaisePropertyChanged("DTFIN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DEVISE {
            get {
                return this.dEVISEField;
            }
            set {
                this.dEVISEField = value;
                this.RaisePropertyChanged("DEVISE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal SOLDEDEB {
            get {
                return this.sOLDEDEBField;
            }
            set {
                this.sOLDEDEBField = value;
                this.RaisePropertyChanged("SOLDEDEB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal SOLDEFIN {
            get {
                return this.sOLDEFINField;
            }
            set {
                this.sOLDEFINField = value;
                this.RaisePropertyChanged("SOLDEFIN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=6)]
        public string NBOPE {
            get {
                return this.nBOPEField;
            }
            set {
                this.nBOPEField = value;
                this.RaisePropertyChanged("NBOPE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public tCPT CPTREL {
            get {
                return this.cPTRELField;
            }
            set {
                this.cPTRELField = value;
                this.RaisePropertyChanged("CPTREL");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LIGNE", IsNullable=false)]
        public tEXTRAITLIGNE[] LIGNES {
            get {
                return this.lIGNESField;
            }
            set {
                this.lIGNESField = value;
                this.RaisePropertyChanged("LIGNES");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tCPT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cPYField;
        
        private string cTRField;
        
        private string bBANField;
        
        private string cBQField;
        
        private string cGUField;
        
        private string cPTField;
        
        private string cLERIBField;
        
        private string nomField;
        
        private string adresseField;
        
        private string codePaysField;
        
        private string nomBqField;
        
        private string adresseBqField;
        
        private string codePaysBqField;
        
        private string codeBicField;
        
        private string titulaireField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CPY {
            get {
                return this.cPYField;
            }
            set {
                this.cPYField = value;
                this.RaisePropertyChanged("CPY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CTR {
            get {
                return this.cTRField;
            }
            set {
                this.cTRField = value;
                this.RaisePropertyChanged("CTR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BBAN {
            get {
                return this.bBANField;
            }
            set {
                this.bBANField = value;
                this.RaisePropertyChanged("BBAN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CBQ {
            get {
                return this.cBQField;
            }
            set {
                this.cBQField = value;
                this.RaisePropertyChanged("CBQ");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CGU {
            get {
                return this.cGUField;
            }
            set {
                this.cGUField = value;
                this.RaisePropertyChanged("CGU");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CPT {
            get {
                return this.cPTField;
            }
            set {
                this.cPTField = value;
                this.RaisePropertyChanged("CPT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CLERIB {
            get {
                return this.cLERIBField;
            }
            set {
                this.cLERIBField = value;
                this.RaisePropertyChanged("CLERIB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
                this.RaisePropertyChanged("Nom");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
                this.RaisePropertyChanged("Adresse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CodePays {
            get {
                return this.codePaysField;
            }
            set {
                this.codePaysField = value;
                this.RaisePropertyChanged("CodePays");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string NomBq {
            get {
                return this.nomBqField;
            }
            set {
                this.nomBqField = value;
                this.RaisePropertyChanged("NomBq");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string AdresseBq {
            get {
                return this.adresseBqField;
            }
            set {
                this.adresseBqField = value;
                this.RaisePropertyChanged("AdresseBq");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string CodePaysBq {
            get {
                return this.codePaysBqField;
            }
            set {
                this.codePaysBqField = value;
                this.RaisePropertyChanged("CodePaysBq");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string CodeBic {
            get {
                return this.codeBicField;
            }
            set {
                this.codeBicField = value;
                this.RaisePropertyChanged("CodeBic");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Titulaire {
            get {
                return this.titulaireField;
            }
            set {
                this.titulaireField = value;
                this.RaisePropertyChanged("Titulaire");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tEXTRAITLIGNE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cOPIField;
        
        private string cOPIBQField;
        
        private string cOMREJField;

        private string nUMECRField;
        
        private string iEXOCPTField;
        
        private string iINDISPField;
        
        private System.DateTime dTECRField;
        
        private System.DateTime dTVALField;
        
        private tEXTRAITLIGNESENS sENSField;
        
        private decimal mNTField;
        
        private string dEVISEField;
        
        private tLIB[] lIBSField;
        
        private string nOMCTPField;

        private string nOMDOINITField;
        
        private string nOMBENEFULTField;
        
        private tNATVIR nATVIRField;
        
        private tCATVIR cATVIRField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string COPI {
            get {
                return this.cOPIField;
            }
            set {
                this.cOPIField = value;
                this.RaisePropertyChanged("COPI");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string COPIBQ {
            get {
                return this.cOPIBQField;
            }
            set {
                this.cOPIBQField = value;
                this.RaisePropertyChanged("COPIBQ");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string COMREJ {
            get {
                return this.cOMREJField;
            }
            set {
                this.cOMREJField = value;
                this.RaisePropertyChanged("COMREJ");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string NUMECR {
            get {
                return this.nUMECRField;
            }
            set {
                this.nUMECRField = value;
                this.RaisePropertyChanged("NUMECR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string IEXOCPT {
            get {
                return this.iEXOCPTField;
            }
            set {
                this.iEXOCPTField = value;
                this.RaisePropertyChanged("IEXOCPT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=5)]
        public string IINDISP {
            get {
                return this.iINDISPField;
            }
            set {
                this.iINDISPField = value;
                this.RaisePropertyChanged("IINDISP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=6)]
        public System.DateTime DTECR {
            get {
                return this.dTECRField;
            }
            set {
                this.dTECRField = value;
                this.RaisePropertyChanged("DTECR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=7)]
        public System.DateTime DTVAL {
            get {
                return this.dTVALField;
            }
            set {
                this.dTVALField = value;
                this.RaisePropertyChanged("DTVAL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public tEXTRAITLIGNESENS SENS {
            get {
                return this.sENSField;
            }
            set {
                this.sENSField = value;
                this.RaisePropertyChanged("SENS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal MNT {
            get {
                return this.mNTField;
            }
            set {
                this.mNTField = value;
                this.RaisePropertyChanged("MNT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string DEVISE {
            get {
                return this.dEVISEField;
            }
            set {
                this.dEVISEField = value;
                this.RaisePropertyChanged("DEVISE");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LIB", IsNullable=false)]
        public tLIB[] LIBS {
            get {
                return this.lIBSField;
            }
            set {
                this.lIBSField = value;
                this.RaisePropertyChanged("LIBS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NOMCTP {
            get {
                return this.nOMCTPField;
            }
            set {
                this.nOMCTPField = value;
                this.RaisePropertyChanged("NOMCTP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string NOMDOINIT {
            get {
                return this.nOMDOINITField;
            }
            set {
                this.nOMDOINITField = value;
                this.RaisePropertyChanged("NOMDOINIT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string NOMBENEFULT {
            get {
                return this.nOMBENEFULTField;
            }
            set {
                this.nOMBENEFULTField = value;
                this.RaisePropertyChanged("NOMBENEFULT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public tNATVIR NATVIR {
            get {
                return this.nATVIRField;
            }
            set {
                this.nATVIRField = value;
                this.RaisePropertyChanged("NATVIR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public tCATVIR CATVIR {
            get {
                return this.cATVIRField;
            }
            set {
                this.cATVIRField = value;
                this.RaisePropertyChanged("CATVIR");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tNATVIR : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDNATVIRField;
        
        private string lIBNATVIRField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IDNATVIR {
            get {
                return this.iDNATVIRField;
            }
            set {
                this.iDNATVIRField = value;
                this.RaisePropertyChanged("IDNATVIR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LIBNATVIR {
            get {
                return this.lIBNATVIRField;
            }
            set {
                this.lIBNATVIRField = value;
                this.RaisePropertyChanged("LIBNATVIR");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tCATVIR : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDCATVIRField;
        
        private string lIBCATVIRField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IDCATVIR {
            get {
                return this.iDCATVIRField;
            }
            set {
                this.iDCATVIRField = value;
                this.RaisePropertyChanged("IDCATVIR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LIBCATVIR {
            get {
                return this.lIBCATVIRField;
            }
            set {
                this.lIBCATVIRField = value;
                this.RaisePropertyChanged("LIBCATVIR");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tDEM : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tDEMINFODEM iNFODEMField;
        
        private tDEMCLEDEM[] rEFDEMField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tDEMINFODEM INFODEM {
            get {
                return this.iNFODEMField;
            }
            set {
                this.iNFODEMField = value;
                this.RaisePropertyChanged("INFODEM");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CLEDEM", IsNullable=false)]
        public tDEMCLEDEM[] REFDEM {
            get {
                return this.rEFDEMField;
            }
            set {
                this.rEFDEMField = value;
                this.RaisePropertyChanged("REFDEM");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tDEMINFODEM : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tDEMINFODEMTYPEDEM tYPEDEMField;
        
        private tDEMINFODEMIDDEM iDDEMField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tDEMINFODEMTYPEDEM TYPEDEM {
            get {
                return this.tYPEDEMField;
            }
            set {
                this.tYPEDEMField = value;
                this.RaisePropertyChanged("TYPEDEM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public tDEMINFODEMIDDEM IDDEM {
            get {
                return this.iDDEMField;
            }
            set {
                this.iDDEMField = value;
                this.RaisePropertyChanged("IDDEM");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
