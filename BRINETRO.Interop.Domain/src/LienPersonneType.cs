namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class LienPersonneType {
        private ElementReferenceType personnePhysiqueField;
        private EnumCivilite civiliteField;
        private string nomField;
        private System.Collections.Generic.List<LienPersonneTypePrenom> prenomField;

        public virtual ElementReferenceType personnePhysique {
            get {
                return this.personnePhysiqueField;
            }
            set {
                this.personnePhysiqueField = value;
            }
        }

        public virtual EnumCivilite civilite {
            get {
                return this.civiliteField;
            }
            set {
                this.civiliteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(200, MinimumLength=1)]
        public virtual string nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("prenom")]
        public virtual System.Collections.Generic.List<LienPersonneTypePrenom> prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
            }
        }
      
        public virtual LienPersonneType Clone()
        {
            return ((LienPersonneType)(this.MemberwiseClone()));
        }
}
}
