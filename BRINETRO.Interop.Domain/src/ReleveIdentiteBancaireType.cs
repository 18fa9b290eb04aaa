namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class ReleveIdentiteBancaireType {
        private string titulaireField;
        private string titulaireAdresseField;
        private string domiciliationField;
        private string bicField;
        private string ibanField;

        public virtual string titulaire {
            get {
                return this.titulaireField;
            }
            set {
                this.titulaireField = value;
            }
        }

        public virtual string titulaireAdresse {
            get {
                return this.titulaireAdresseField;
            }
            set {
                this.titulaireAdresseField = value;
            }
        }

        public virtual string domiciliation {
            get {
                return this.domiciliationField;
            }
            set {
                this.domiciliationField = value;
            }
        }

        [System.ComponentModel.DataAnnotations.StringLengthAttribute(11, MinimumLength=8)]
        public virtual string bic {
            get {
                return this.bicField;
            }
            set {
                this.bicField = value;
            }
        }

        [System.ComponentModel.DataAnnotations.StringLengthAttribute(34, MinimumLength=16)]
        public virtual string iban {
            get {
                return this.ibanField;
            }
            set {
                this.ibanField = value;
            }
        }
      
        public virtual ReleveIdentiteBancaireType Clone()
        {
            return ((ReleveIdentiteBancaireType)(this.MemberwiseClone()));
        }
}
}
