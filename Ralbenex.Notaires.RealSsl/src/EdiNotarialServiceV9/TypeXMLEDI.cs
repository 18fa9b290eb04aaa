namespace Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tDEMCLEDEM : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nOMCLEDEMField;
        
        private tDEMCLEDEMTYPECLEDEM tYPECLEDEMField;
        
        private tDEMCLEDEMVCLEDEM vCLEDEMField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NOMCLEDEM {
            get {
                return this.nOMCLEDEMField;
            }
            set {
                this.nOMCLEDEMField = value;
                this.RaisePropertyChanged("NOMCLEDEM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public tDEMCLEDEMTYPECLEDEM TYPECLEDEM {
            get {
                return this.tYPECLEDEMField;
            }
            set {
                this.tYPECLEDEMField = value;
                this.RaisePropertyChanged("TYPECLEDEM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public tDEMCLEDEMVCLEDEM VCLEDEM {
            get {
                return this.vCLEDEMField;
            }
            set {
                this.vCLEDEMField = value;
                this.RaisePropertyChanged("VCLEDEM");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tDEMCLEDEMVCLEDEM : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime dTDEBField;
        
        private bool dTDEBFieldSpecified;
        
        private System.DateTime dTFINField;
        
        private bool dTFINFieldSpecified;
        
        private tCPT cPTEField;
        
        private string dEVISEField;
        
        private tREFVIRT rEFVIRTField;
        
        private tREFCLOT rEFCLOTField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime DTDEB {
            get {
                return this.dTDEBField;
            }
            set {
                this.dTDEBField = value;
                this.RaisePropertyChanged("DTDEB");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DTDEBSpecified {
            get {
                return this.dTDEBFieldSpecified;
            }
            set {
                this.dTDEBFieldSpecified = value;
                this.RaisePropertyChanged("DTDEBSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime DTFIN {
            get {
                return this.dTFINField;
            }
            set {
                this.dTFINField = value;
                this.RaisePropertyChanged("DTFIN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DTFINSpecified {
            get {
                return this.dTFINFieldSpecified;
            }
            set {
                this.dTFINFieldSpecified = value;
                this.RaisePropertyChanged("DTFINSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public tCPT CPTE {
            get {
                return this.cPTEField;
            }
            set {
                this.cPTEField = value;
                this.RaisePropertyChanged("CPTE");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public tREFVIRT REFVIRT {
            get {
                return this.rEFVIRTField;
            }
            set {
                this.rEFVIRTField = value;
                this.RaisePropertyChanged("REFVIRT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public tREFCLOT REFCLOT {
            get {
                return this.rEFCLOTField;
            }
            set {
                this.rEFCLOTField = value;
                this.RaisePropertyChanged("REFCLOT");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tREFVIRT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tVALIDSVALID[] vALIDSField;
        
        private string iDCLTField;
        
        private string nOMCLTField;
        
        private tREFVIRTTYPE tYPEField;
        
        private tETAT eTATField;
        
        private bool eTATFieldSpecified;
        
        private tCODE cODEField;
        
        private tAFF aFFField;
        
        private tREFVIRTCRE cREField;
        
        private tNATVIR nATVIRField;
        
        private tCATVIR cATVIRField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VALID", IsNullable=false)]
        public tVALIDSVALID[] VALIDS {
            get {
                return this.vALIDSField;
            }
            set {
                this.vALIDSField = value;
                this.RaisePropertyChanged("VALIDS");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IDCLT {
            get {
                return this.iDCLTField;
            }
            set {
                this.iDCLTField = value;
                this.RaisePropertyChanged("IDCLT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NOMCLT {
            get {
                return this.nOMCLTField;
            }
            set {
                this.nOMCLTField = value;
                this.RaisePropertyChanged("NOMCLT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public tREFVIRTTYPE TYPE {
            get {
                return this.tYPEField;
            }
            set {
                this.tYPEField = value;
                this.RaisePropertyChanged("TYPE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public tETAT ETAT {
            get {
                return this.eTATField;
            }
            set {
                this.eTATField = value;
                this.RaisePropertyChanged("ETAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ETATSpecified {
            get {
                return this.eTATFieldSpecified;
            }
            set {
                this.eTATFieldSpecified = value;
                this.RaisePropertyChanged("ETATSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public tCODE CODE {
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
                this.RaisePropertyChanged("CODE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public tAFF AFF {
            get {
                return this.aFFField;
            }
            set {
                this.aFFField = value;
                this.RaisePropertyChanged("AFF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public tREFVIRTCRE CRE {
            get {
                return this.cREField;
            }
            set {
                this.cREField = value;
                this.RaisePropertyChanged("CRE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public tNATVIR NATVIR {
            get {
                return this.nATVIRField;
            }
            set {
                this.nATVIRField = value;
                this.RaisePropertyChanged("NATVIR");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tVALIDSVALID : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDVALField;
        
        private string nOMVALField;
        
        private string pREVALField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IDVAL {
            get {
                return this.iDVALField;
            }
            set {
                this.iDVALField = value;
                this.RaisePropertyChanged("IDVAL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NOMVAL {
            get {
                return this.nOMVALField;
            }
            set {
                this.nOMVALField = value;
                this.RaisePropertyChanged("NOMVAL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PREVAL {
            get {
                return this.pREVALField;
            }
            set {
                this.pREVALField = value;
                this.RaisePropertyChanged("PREVAL");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tCODE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string rEFCLTField;
        
        private string rEFEDIField;
        
        private System.DateTime dTEDIField;
        
        private bool dTEDIFieldSpecified;
        
        private string rEFTCField;
        
        private System.DateTime dTTCField;
        
        private bool dTTCFieldSpecified;
        
        private tCODECLEEXT[] rEFEXTField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string REFCLT {
            get {
                return this.rEFCLTField;
            }
            set {
                this.rEFCLTField = value;
                this.RaisePropertyChanged("REFCLT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string REFEDI {
            get {
                return this.rEFEDIField;
            }
            set {
                this.rEFEDIField = value;
                this.RaisePropertyChanged("REFEDI");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime DTEDI {
            get {
                return this.dTEDIField;
            }
            set {
                this.dTEDIField = value;
                this.RaisePropertyChanged("DTEDI");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DTEDISpecified {
            get {
                return this.dTEDIFieldSpecified;
            }
            set {
                this.dTEDIFieldSpecified = value;
                this.RaisePropertyChanged("DTEDISpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string REFTC {
            get {
                return this.rEFTCField;
            }
            set {
                this.rEFTCField = value;
                this.RaisePropertyChanged("REFTC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime DTTC {
            get {
                return this.dTTCField;
            }
            set {
                this.dTTCField = value;
                this.RaisePropertyChanged("DTTC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DTTCSpecified {
            get {
                return this.dTTCFieldSpecified;
            }
            set {
                this.dTTCFieldSpecified = value;
                this.RaisePropertyChanged("DTTCSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CLEEXT", IsNullable=false)]
        public tCODECLEEXT[] REFEXT {
            get {
                return this.rEFEXTField;
            }
            set {
                this.rEFEXTField = value;
                this.RaisePropertyChanged("REFEXT");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tCODECLEEXT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nOMCLEEXTField;
        
        private string vCLEEXTField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NOMCLEEXT {
            get {
                return this.nOMCLEEXTField;
            }
            set {
                this.nOMCLEEXTField = value;
                this.RaisePropertyChanged("NOMCLEEXT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string VCLEEXT {
            get {
                return this.vCLEEXTField;
            }
            set {
                this.vCLEEXTField = value;
                this.RaisePropertyChanged("VCLEEXT");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tAFF : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDAFFField;
        
        private string nOMAFFField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IDAFF {
            get {
                return this.iDAFFField;
            }
            set {
                this.iDAFFField = value;
                this.RaisePropertyChanged("IDAFF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NOMAFF {
            get {
                return this.nOMAFFField;
            }
            set {
                this.nOMAFFField = value;
                this.RaisePropertyChanged("NOMAFF");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tREFVIRTCRE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDCREField;
        
        private string nOMCREField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IDCRE {
            get {
                return this.iDCREField;
            }
            set {
                this.iDCREField = value;
                this.RaisePropertyChanged("IDCRE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NOMCRE {
            get {
                return this.nOMCREField;
            }
            set {
                this.nOMCREField = value;
                this.RaisePropertyChanged("NOMCRE");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tREFCLOT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tVALIDSVALID[] vALIDSField;
        
        private string iDCLTField;
        
        private string nOMCLTField;
        
        private tETAT eTATField;
        
        private bool eTATFieldSpecified;
        
        private tCODE cODEField;
        
        private tAFF aFFField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VALID", IsNullable=false)]
        public tVALIDSVALID[] VALIDS {
            get {
                return this.vALIDSField;
            }
            set {
                this.vALIDSField = value;
                this.RaisePropertyChanged("VALIDS");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IDCLT {
            get {
                return this.iDCLTField;
            }
            set {
                this.iDCLTField = value;
                this.RaisePropertyChanged("IDCLT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NOMCLT {
            get {
                return this.nOMCLTField;
            }
            set {
                this.nOMCLTField = value;
                this.RaisePropertyChanged("NOMCLT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public tETAT ETAT {
            get {
                return this.eTATField;
            }
            set {
                this.eTATField = value;
                this.RaisePropertyChanged("ETAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ETATSpecified {
            get {
                return this.eTATFieldSpecified;
            }
            set {
                this.eTATFieldSpecified = value;
                this.RaisePropertyChanged("ETATSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public tCODE CODE {
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
                this.RaisePropertyChanged("CODE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public tAFF AFF {
            get {
                return this.aFFField;
            }
            set {
                this.aFFField = value;
                this.RaisePropertyChanged("AFF");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tENTETE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dnField;
        
        private string idVersionClientField;
        
        private string idOpRealField;
        
        private string idOpGeodeField;
        
        private System.DateTime timeStampCDCField;
        
        private bool timeStampCDCFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DN {
            get {
                return this.dnField;
            }
            set {
                this.dnField = value;
                this.RaisePropertyChanged("DN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IdVersionClient {
            get {
                return this.idVersionClientField;
            }
            set {
                this.idVersionClientField = value;
                this.RaisePropertyChanged("IdVersionClient");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IdOpReal {
            get {
                return this.idOpRealField;
            }
            set {
                this.idOpRealField = value;
                this.RaisePropertyChanged("IdOpReal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string IdOpGeode {
            get {
                return this.idOpGeodeField;
            }
            set {
                this.idOpGeodeField = value;
                this.RaisePropertyChanged("IdOpGeode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime TimeStampCDC {
            get {
                return this.timeStampCDCField;
            }
            set {
                this.timeStampCDCField = value;
                this.RaisePropertyChanged("TimeStampCDC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeStampCDCSpecified {
            get {
                return this.timeStampCDCFieldSpecified;
            }
            set {
                this.timeStampCDCFieldSpecified = value;
                this.RaisePropertyChanged("TimeStampCDCSpecified");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tMSGCLEMSG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nOMCLEMSGField;
        
        private tMSGCLEMSGTYPECLEMSG tYPECLEMSGField;
        
        private tMSGCLEMSGVCLEMSG vCLEMSGField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NOMCLEMSG {
            get {
                return this.nOMCLEMSGField;
            }
            set {
                this.nOMCLEMSGField = value;
                this.RaisePropertyChanged("NOMCLEMSG");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public tMSGCLEMSGTYPECLEMSG TYPECLEMSG {
            get {
                return this.tYPECLEMSGField;
            }
            set {
                this.tYPECLEMSGField = value;
                this.RaisePropertyChanged("TYPECLEMSG");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public tMSGCLEMSGVCLEMSG VCLEMSG {
            get {
                return this.vCLEMSGField;
            }
            set {
                this.vCLEMSGField = value;
                this.RaisePropertyChanged("VCLEMSG");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tMSGCLEMSGVCLEMSG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string entierField;
        
        private string chaineField;
        
        private tREFVIRT rEFVIRTField;
        
        private tREFCLOT rEFCLOTField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Entier {
            get {
                return this.entierField;
            }
            set {
                this.entierField = value;
                this.RaisePropertyChanged("Entier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Chaine {
            get {
                return this.chaineField;
            }
            set {
                this.chaineField = value;
                this.RaisePropertyChanged("Chaine");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public tREFVIRT REFVIRT {
            get {
                return this.rEFVIRTField;
            }
            set {
                this.rEFVIRTField = value;
                this.RaisePropertyChanged("REFVIRT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public tREFCLOT REFCLOT {
            get {
                return this.rEFCLOTField;
            }
            set {
                this.rEFCLOTField = value;
                this.RaisePropertyChanged("REFCLOT");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tVIREMENT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime dTCREATField;
        
        private System.DateTime dTEFFETField;
        
        private string dEVISEField;
        
        private tVIREMENTORIGINE oRIGINEField;
        
        private tREFVIRT rEFVIRTField;
        
        private tVIREMENTDEST[] lIDESTField;
        
        private tLIB[] lIBSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime DTCREAT {
            get {
                return this.dTCREATField;
            }
            set {
                this.dTCREATField = value;
                this.RaisePropertyChanged("DTCREAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime DTEFFET {
            get {
                return this.dTEFFETField;
            }
            set {
                this.dTEFFETField = value;
                this.RaisePropertyChanged("DTEFFET");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DEVISE {
            get {
                return this.dEVISEField;
            }
            set {
                this.dEVISEField = value;
                this.RaisePropertyChanged("DEVISE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public tVIREMENTORIGINE ORIGINE {
            get {
                return this.oRIGINEField;
            }
            set {
                this.oRIGINEField = value;
                this.RaisePropertyChanged("ORIGINE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public tREFVIRT REFVIRT {
            get {
                return this.rEFVIRTField;
            }
            set {
                this.rEFVIRTField = value;
                this.RaisePropertyChanged("REFVIRT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DEST", IsNullable=false)]
        public tVIREMENTDEST[] LIDEST {
            get {
                return this.lIDESTField;
            }
            set {
                this.lIDESTField = value;
                this.RaisePropertyChanged("LIDEST");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tVIREMENTORIGINE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tCPT cPTOField;
        
        private decimal mNTOField;
        
        private string nOMDOINITField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tCPT CPTO {
            get {
                return this.cPTOField;
            }
            set {
                this.cPTOField = value;
                this.RaisePropertyChanged("CPTO");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal MNTO {
            get {
                return this.mNTOField;
            }
            set {
                this.mNTOField = value;
                this.RaisePropertyChanged("MNTO");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NOMDOINIT {
            get {
                return this.nOMDOINITField;
            }
            set {
                this.nOMDOINITField = value;
                this.RaisePropertyChanged("NOMDOINIT");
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
