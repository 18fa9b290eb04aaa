namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    [System.Xml.Serialization.XmlRootAttribute("RecueilSignature", Namespace="http://ecaase.real.not/2016/04", IsNullable=false)]
    public class RecueilSignatureType {
        
        private RecueilType recueilField;
        
        private byte[] digestControlField;
        
        public RecueilType Recueil {
            get {
                return this.recueilField;
            }
            set {
                this.recueilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="base64Binary")]
        public byte[] digestControl {
            get {
                return this.digestControlField;
            }
            set {
                this.digestControlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class RecueilType {
        
        private string crpcenOfficeField;
        
        private string notaireOfficeRefField;
        
        private NotaireType notaireTypeField;
        
        private EtablissementType etablissementOfficeField;
        
        private PartiesTemoinsType partiesTemoinsField;
        
        private CorpsRecueilType corpsRecueilField;
        
        private SignaturePartieTemoinType[] signaturePartiesTemoinsField;
        
        private SignatureType signatureField;
        
        private string idField;
        
        public string CrpcenOffice {
            get {
                return this.crpcenOfficeField;
            }
            set {
                this.crpcenOfficeField = value;
            }
        }
        
        public string NotaireOfficeRef {
            get {
                return this.notaireOfficeRefField;
            }
            set {
                this.notaireOfficeRefField = value;
            }
        }
        
        public NotaireType NotaireType {
            get {
                return this.notaireTypeField;
            }
            set {
                this.notaireTypeField = value;
            }
        }
        
        public EtablissementType EtablissementOffice {
            get {
                return this.etablissementOfficeField;
            }
            set {
                this.etablissementOfficeField = value;
            }
        }
        
        public PartiesTemoinsType PartiesTemoins {
            get {
                return this.partiesTemoinsField;
            }
            set {
                this.partiesTemoinsField = value;
            }
        }
        
        public CorpsRecueilType CorpsRecueil {
            get {
                return this.corpsRecueilField;
            }
            set {
                this.corpsRecueilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SignaturePartieTemoin", IsNullable=false)]
        public SignaturePartieTemoinType[] SignaturePartiesTemoins {
            get {
                return this.signaturePartiesTemoinsField;
            }
            set {
                this.signaturePartiesTemoinsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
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
