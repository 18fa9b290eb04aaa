using System;
using System.ComponentModel;

namespace Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tDEMCLEDEM : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nOMCLEDEMField;
        
        private tTYPECLEDEM tYPECLEDEMField;
        
        private tDEMCLEDEMVCLEDEM vCLEDEMField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public tTYPECLEDEM TYPECLEDEM {
            get {
                return this.tYPECLEDEMField;
            }
            set {
                this.tYPECLEDEMField = value;
                this.RaisePropertyChanged("TYPECLEDEM");
            }
        }
        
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tDEMCLEDEMVCLEDEM : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime dTDEBField;

        private bool dTDEBFieldSpecified;

        private System.DateTime dTFINField;

        private bool dTFINFieldSpecified;

        private tCPT cPTEField;
        
        private string dEVISEField;
        
        private decimal mNTMINField;

        private bool mNTMINFieldSpecified;

        private decimal mNTMAXField;

        private bool mNTMAXFieldSpecified;

        private tSENS sENSField;

        private bool sENSFieldSpecified;

        private tREFVIRT rEFVIRTField;
        
        private tREFCLOT rEFCLOTField;
        
        private tREFOUV rEFOUVField;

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
        public decimal MNTMIN {
            get {
                return this.mNTMINField;
            }
            set {
                this.mNTMINField = value;
                this.RaisePropertyChanged("MNTMIN");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MNTMINSpecified {
            get {
                return this.mNTMINFieldSpecified;
            }
            set {
                this.mNTMINFieldSpecified = value;
                this.RaisePropertyChanged("MNTMINSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal MNTMAX {
            get {
                return this.mNTMAXField;
            }
            set {
                this.mNTMAXField = value;
                this.RaisePropertyChanged("MNTMAX");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MNTMAXSpecified {
            get {
                return this.mNTMAXFieldSpecified;
            }
            set {
                this.mNTMAXFieldSpecified = value;
                this.RaisePropertyChanged("MNTMAXSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public tSENS SENS {
            get {
                return this.sENSField;
            }
            set {
                this.sENSField = value;
                this.RaisePropertyChanged("SENS");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SENSSpecified {
            get {
                return this.sENSFieldSpecified;
            }
            set {
                this.sENSFieldSpecified = value;
                this.RaisePropertyChanged("SENSSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public tREFVIRT REFVIRT {
            get {
                return this.rEFVIRTField;
            }
            set {
                this.rEFVIRTField = value;
                this.RaisePropertyChanged("REFVIRT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public tREFCLOT REFCLOT {
            get {
                return this.rEFCLOTField;
            }
            set {
                this.rEFCLOTField = value;
                this.RaisePropertyChanged("REFCLOT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public tREFOUV REFOUV {
            get {
                return this.rEFOUVField;
            }
            set {
                this.rEFOUVField = value;
                this.RaisePropertyChanged("REFOUV");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tREFVIRT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tVALIDSVALID[] vALIDSField;
        
        private string iDCLTField;
        
        private string nOMCLTField;
        
        private tTYPE tYPEField;
        
        private tETAT eTATField;

        private bool eTATFieldSpecified;

        private tCODE cODEField;
        
        private tAFF aFFField;
        
        private tREFVIRTCRE cREField;
        
        private tNATVIR nATVIRField;
        
        private tCATVIR cATVIRField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public tTYPE TYPE {
            get {
                return this.tYPEField;
            }
            set {
                this.tYPEField = value;
                this.RaisePropertyChanged("TYPE");
            }
        }
        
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tVALIDSVALID : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDVALField;
        
        private string nOMVALField;
        
        private string pREVALField;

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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tCODECLEEXT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nOMCLEEXTField;
        
        private string vCLEEXTField;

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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tAFF : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDAFFField;
        
        private string nOMAFFField;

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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tREFVIRTCRE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iDCREField;
        
        private string nOMCREField;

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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tREFOUV : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tVALIDSVALID[] vALIDSField;
        
        private string iDCLTField;
        
        private string nOMCLTField;
        
        private tTYPE tYPEField;
        
        private string cPTRATACHField;
        
        private string nUMCPTField;
        
        private string lIBCPTField;
        
        private tETAT eTATField;

        private bool eTATFieldSpecified;

        private tCODE cODEField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public tTYPE TYPE {
            get {
                return this.tYPEField;
            }
            set {
                this.tYPEField = value;
                this.RaisePropertyChanged("TYPE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CPTRATACH {
            get {
                return this.cPTRATACHField;
            }
            set {
                this.cPTRATACHField = value;
                this.RaisePropertyChanged("CPTRATACH");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string NUMCPT {
            get {
                return this.nUMCPTField;
            }
            set {
                this.nUMCPTField = value;
                this.RaisePropertyChanged("NUMCPT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string LIBCPT {
            get {
                return this.lIBCPTField;
            }
            set {
                this.lIBCPTField = value;
                this.RaisePropertyChanged("LIBCPT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public tETAT ETAT {
            get {
                return this.eTATField;
            }
            set {
                this.eTATField = value;
                this.RaisePropertyChanged("ETAT");
            }
        }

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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public tCODE CODE {
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
                this.RaisePropertyChanged("CODE");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tENTETE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dnField;
        
        private string idVersionClientField;
        
        private string idOpRealField;
        
        private string idOpGeodeField;

        private System.DateTime timeStampCDCField;

        private bool timeStampCDCFieldSpecified;
        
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="types.schema.notaire.edi.icdc.fr")]
    public partial class tMSGCLEMSG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nOMCLEMSGField;
        
        private tTYPECLEMSG tYPECLEMSGField;
        
        private tMSGCLEMSGVCLEMSG vCLEMSGField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public tTYPECLEMSG TYPECLEMSG {
            get {
                return this.tYPECLEMSGField;
            }
            set {
                this.tYPECLEMSGField = value;
                this.RaisePropertyChanged("TYPECLEMSG");
            }
        }
        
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
