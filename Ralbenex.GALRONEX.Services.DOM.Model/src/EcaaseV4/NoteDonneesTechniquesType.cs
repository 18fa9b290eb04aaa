namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class NoteDonneesTechniquesType {
        
        private string crpcenOfficeField;
        
        private string indexField;
        
        private string notaireRefField;
        
        private System.DateTime dateDepotField;
        
        private bool dateDepotFieldSpecified;
        
        /// <remarks/>
        public string CrpcenOffice {
            get {
                return this.crpcenOfficeField;
            }
            set {
                this.crpcenOfficeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public string NotaireRef {
            get {
                return this.notaireRefField;
            }
            set {
                this.notaireRefField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateDepot {
            get {
                return this.dateDepotField;
            }
            set {
                this.dateDepotField = value;
            }
        }
        
        /// <remarks/>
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
