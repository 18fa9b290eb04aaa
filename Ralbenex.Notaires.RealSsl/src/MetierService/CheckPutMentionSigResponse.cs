#pragma warning disable 1591

namespace Ralbenex.Notaires.RealSsl.MetierService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public class CheckPutMentionSigResponse : CheckPutMentionResponseType {
        
        private bool signatureMentionPossibleField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool SignatureMentionPossible {
            get {
                return this.signatureMentionPossibleField;
            }
            set {
                this.signatureMentionPossibleField = value;
                this.RaisePropertyChanged("SignatureMentionPossible");
            }
        }
    }
}
#pragma warning restore 1591
