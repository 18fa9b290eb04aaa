namespace BRINETRO.Interop.Domain.norm02 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class IdentitePersonneMoraleTypeRCS {
        private EnumSituationRCS situationRCSField;
        private AdresseType adresseGreffeField;

        public virtual EnumSituationRCS situationRCS {
            get {
                return this.situationRCSField;
            }
            set {
                this.situationRCSField = value;
            }
        }

        public virtual AdresseType adresseGreffe {
            get {
                return this.adresseGreffeField;
            }
            set {
                this.adresseGreffeField = value;
            }
        }
      
        public virtual IdentitePersonneMoraleTypeRCS Clone()
        {
            return ((IdentitePersonneMoraleTypeRCS)(this.MemberwiseClone()));
        }
}
}
