namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/accuse-signature/2016/04")]
    public class AdresseOfficeType {
        
        private string adresse1Field;
        
        private string adresse2Field;
        
        private string adresse3Field;
        
        private string codePostalField;
        
        private string villeField;
        
        private string telephoneField;
        
        private string faxField;
        
        private string mailField;
        
        private string webField;
        
        public string Adresse1 {
            get {
                return this.adresse1Field;
            }
            set {
                this.adresse1Field = value;
            }
        }
        
        public string Adresse2 {
            get {
                return this.adresse2Field;
            }
            set {
                this.adresse2Field = value;
            }
        }
        
        public string Adresse3 {
            get {
                return this.adresse3Field;
            }
            set {
                this.adresse3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ecaase.real.not/commun/2016/04")]
        public string CodePostal {
            get {
                return this.codePostalField;
            }
            set {
                this.codePostalField = value;
            }
        }
        
        public string Ville {
            get {
                return this.villeField;
            }
            set {
                this.villeField = value;
            }
        }
        
        public string Telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public string Mail {
            get {
                return this.mailField;
            }
            set {
                this.mailField = value;
            }
        }
        
        public string Web {
            get {
                return this.webField;
            }
            set {
                this.webField = value;
            }
        }
    }
}
