namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class PersonneMoraleTypeSituation {
        private EnumSituationActivite? situationActiviteField;
        private DateAvecPrecisionType dateCreationField;
        private DateAvecPrecisionType dateDissolutionField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual EnumSituationActivite? situationActivite {
            get {
                return this.situationActiviteField;
            }
            set {
                this.situationActiviteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual DateAvecPrecisionType dateCreation {
            get {
                return this.dateCreationField;
            }
            set {
                this.dateCreationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual DateAvecPrecisionType dateDissolution {
            get {
                return this.dateDissolutionField;
            }
            set {
                this.dateDissolutionField = value;
            }
        }
      
        public virtual PersonneMoraleTypeSituation Clone()
        {
            return ((PersonneMoraleTypeSituation)(this.MemberwiseClone()));
        }
}
}
