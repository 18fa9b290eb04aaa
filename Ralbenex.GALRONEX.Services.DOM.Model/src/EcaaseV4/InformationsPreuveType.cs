namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class InformationsPreuveType {
        
        private string objetField;
        
        private System.DateTime dateGenerationField;
        
        private string versionField;
        
        private string oidField;
        
        private System.DateTime dureeValiditeField;
        
        private bool dureeValiditeFieldSpecified;
        
        /// <remarks/>
        public InformationsPreuveType() {
            this.versionField = "0.16.0";
        }
        
        /// <remarks/>
        public string Objet {
            get {
                return this.objetField;
            }
            set {
                this.objetField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateGeneration {
            get {
                return this.dateGenerationField;
            }
            set {
                this.dateGenerationField = value;
            }
        }
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string Oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DureeValidite {
            get {
                return this.dureeValiditeField;
            }
            set {
                this.dureeValiditeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DureeValiditeSpecified {
            get {
                return this.dureeValiditeFieldSpecified;
            }
            set {
                this.dureeValiditeFieldSpecified = value;
            }
        }
    }
}
