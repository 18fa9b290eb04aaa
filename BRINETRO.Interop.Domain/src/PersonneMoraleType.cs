namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonneMoraleType : FicheType {
        private IdentitePersonneMoraleType identiteField;
        private System.Collections.Generic.List<ContactType> contactField;
        private PersonneMoraleTypeSituation situationField;
        private System.Collections.Generic.List<ElementReferenceType> associesField;
        private PersonneMoraleTypeRepresentants representantsField;
        private string pouvoirsField;
        private PersonneMoraleTypeStatuts statutsField;
        private System.Collections.Generic.List<ReleveIdentiteBancaireType> releveIdentiteBancaireField;
        private System.Collections.Generic.List<DocumentSimpleType> documentField;
        private System.Collections.Generic.List<DocumentActeType> documentActeField;
        private System.Collections.Generic.List<DonneeComplementaireType> donneeComplementaireField;
        private System.Collections.Generic.List<delimiter> delimiterField;
        private System.Collections.Generic.List<System.Xml.XmlElement> anyField;

        public virtual IdentitePersonneMoraleType identite {
            get {
                return this.identiteField;
            }
            set {
                this.identiteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("contact", IsNullable=true)]
        public virtual System.Collections.Generic.List<ContactType> contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }

        public virtual PersonneMoraleTypeSituation situation {
            get {
                return this.situationField;
            }
            set {
                this.situationField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("associe")]
        public virtual System.Collections.Generic.List<ElementReferenceType> associes {
            get {
                return this.associesField;
            }
            set {
                this.associesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual PersonneMoraleTypeRepresentants representants {
            get {
                return this.representantsField;
            }
            set {
                this.representantsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string pouvoirs {
            get {
                return this.pouvoirsField;
            }
            set {
                this.pouvoirsField = value;
            }
        }

        public virtual PersonneMoraleTypeStatuts statuts {
            get {
                return this.statutsField;
            }
            set {
                this.statutsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("releveIdentiteBancaire", IsNullable=true)]
        public virtual System.Collections.Generic.List<ReleveIdentiteBancaireType> releveIdentiteBancaire {
            get {
                return this.releveIdentiteBancaireField;
            }
            set {
                this.releveIdentiteBancaireField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("document", IsNullable=true)]
        public virtual System.Collections.Generic.List<DocumentSimpleType> document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("documentActe", IsNullable=true)]
        public virtual System.Collections.Generic.List<DocumentActeType> documentActe {
            get {
                return this.documentActeField;
            }
            set {
                this.documentActeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("donneeComplementaire")]
        public virtual System.Collections.Generic.List<DonneeComplementaireType> donneeComplementaire {
            get {
                return this.donneeComplementaireField;
            }
            set {
                this.donneeComplementaireField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace="http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter {
            get {
                return this.delimiterField;
            }
            set {
                this.delimiterField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
      
        public virtual PersonneMoraleType Clone()
        {
            return ((PersonneMoraleType)(this.MemberwiseClone()));
        }
}
}
