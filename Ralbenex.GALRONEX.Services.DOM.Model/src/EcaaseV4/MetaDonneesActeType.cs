namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class MetaDonneesActeType {
        
        private System.DateTime dateEtablissementField;
        
        private string numeroChronoOfficeField;
        
        private NatureActeType natureField;
        
        private string objetField;
        
        /// <remarks/>
        public System.DateTime DateEtablissement {
            get {
                return this.dateEtablissementField;
            }
            set {
                this.dateEtablissementField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroChronoOffice {
            get {
                return this.numeroChronoOfficeField;
            }
            set {
                this.numeroChronoOfficeField = value;
            }
        }
        
        /// <remarks/>
        public NatureActeType Nature {
            get {
                return this.natureField;
            }
            set {
                this.natureField = value;
            }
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
    }
}
