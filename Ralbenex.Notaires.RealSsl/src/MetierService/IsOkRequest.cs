namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public class IsOkRequest : ParametreSecuriseType {
        
        private bool diagnoseField;
        
        private bool diagnoseFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Diagnose {
            get {
                return this.diagnoseField;
            }
            set {
                this.diagnoseField = value;
                this.RaisePropertyChanged("Diagnose");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiagnoseSpecified {
            get {
                return this.diagnoseFieldSpecified;
            }
            set {
                this.diagnoseFieldSpecified = value;
                this.RaisePropertyChanged("DiagnoseSpecified");
            }
        }
    }
}
