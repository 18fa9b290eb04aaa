namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class SignaturePartieTemoinType {
        
        private System.DateTime dateRecueilField;
        
        private bool dateRecueilFieldSpecified;
        
        private string lieuRecueilField;
        
        private SignaturePartieTemoinTypeImageSignature imageSignatureField;
        
        private string idField;
        
        public System.DateTime DateRecueil {
            get {
                return this.dateRecueilField;
            }
            set {
                this.dateRecueilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateRecueilSpecified {
            get {
                return this.dateRecueilFieldSpecified;
            }
            set {
                this.dateRecueilFieldSpecified = value;
            }
        }
        
        public string LieuRecueil {
            get {
                return this.lieuRecueilField;
            }
            set {
                this.lieuRecueilField = value;
            }
        }

        public SignaturePartieTemoinTypeImageSignature ImageSignature {
            get {
                return this.imageSignatureField;
            }
            set {
                this.imageSignatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
