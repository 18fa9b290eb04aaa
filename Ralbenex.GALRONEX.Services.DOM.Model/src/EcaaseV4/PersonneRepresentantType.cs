namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class PersonneRepresentantType {
        
        private string qualiteField;
        
        private EtatCivilPersonneRepresentantType etatCivilField;
        
        private AdresseType adresseField;
        
        private string idField;
        
        public string Qualite {
            get {
                return this.qualiteField;
            }
            set {
                this.qualiteField = value;
            }
        }
        
        public EtatCivilPersonneRepresentantType EtatCivil {
            get {
                return this.etatCivilField;
            }
            set {
                this.etatCivilField = value;
            }
        }
        
        public AdresseType Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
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
