namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class MentionDonneesTechniquesType {
        
        private string crpcenOfficeField;
        
        private string indexField;
        
        private string notaireRefField;
        
        private System.DateTime dateDepotField;
        
        private bool dateDepotFieldSpecified;
        
        public string CrpcenOffice {
            get {
                return this.crpcenOfficeField;
            }
            set {
                this.crpcenOfficeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public string NotaireRef {
            get {
                return this.notaireRefField;
            }
            set {
                this.notaireRefField = value;
            }
        }
        
        public System.DateTime DateDepot {
            get {
                return this.dateDepotField;
            }
            set {
                this.dateDepotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateDepotSpecified {
            get {
                return this.dateDepotFieldSpecified;
            }
            set {
                this.dateDepotFieldSpecified = value;
            }
        }
    }
}
