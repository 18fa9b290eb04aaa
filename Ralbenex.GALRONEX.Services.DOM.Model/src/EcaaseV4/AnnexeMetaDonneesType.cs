#pragma warning disable 1591

namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class AnnexeMetaDonneesType {
        
        private string titreField;
        
        private string descriptifField;
        
        private FormatAnnexeType formatField;
        
        private string idField;
        
        /// <remarks/>
        public string Titre {
            get {
                return this.titreField;
            }
            set {
                this.titreField = value;
            }
        }
        
        /// <remarks/>
        public string Descriptif {
            get {
                return this.descriptifField;
            }
            set {
                this.descriptifField = value;
            }
        }
        
        /// <remarks/>
        public FormatAnnexeType Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <remarks/>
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
#pragma warning restore 1591
