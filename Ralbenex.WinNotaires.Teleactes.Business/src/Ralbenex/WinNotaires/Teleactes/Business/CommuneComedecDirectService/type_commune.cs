namespace Ralbenex.WinNotaires.Teleactes.Business.CommuneComedecDirectService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://communes.ws.pfr.comedec.atos.net/")]
    public class type_commune {
        
        private string ancien_nom_commune_enrichiField;
        
        private string nom_commune_enrichiField;
        
        private string inseeField;
        
        private string departementField;
        
        private string[] servicesField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ancien_nom_commune_enrichi {
            get {
                return this.ancien_nom_commune_enrichiField;
            }
            set {
                this.ancien_nom_commune_enrichiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nom_commune_enrichi {
            get {
                return this.nom_commune_enrichiField;
            }
            set {
                this.nom_commune_enrichiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insee {
            get {
                return this.inseeField;
            }
            set {
                this.inseeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string departement {
            get {
                return this.departementField;
            }
            set {
                this.departementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("service", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] services {
            get {
                return this.servicesField;
            }
            set {
                this.servicesField = value;
            }
        }
    }
}
