namespace Ralbenex.Notaires.OpenTrust.OidService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CheckSignatureCertificateRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string argsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string args {
            get {
                return this.argsField;
            }
            set {
                this.argsField = value;
                this.RaisePropertyChanged("args");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CheckSignatureCertificateResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string checkSignatureCertificateReturnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CheckSignatureCertificateReturn {
            get {
                return this.checkSignatureCertificateReturnField;
            }
            set {
                this.checkSignatureCertificateReturnField = value;
                this.RaisePropertyChanged("CheckSignatureCertificateReturn");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://wsoid.real.fr/", ConfigurationName="OidService.OidWS")]
    public interface OidWS {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Ok")]
        bool IsOk();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Ralbenex.Notaires.OpenTrust.OidService.CheckSignatureCertificateResponse CheckSignatureCertificate(Ralbenex.Notaires.OpenTrust.OidService.CheckSignatureCertificateRequest request);
    }
}
