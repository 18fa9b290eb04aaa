#pragma warning disable 1591

namespace BRINETRO.Interop.Domain.norm02 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class DocumentActeType : FicheType {
        
        [System.Xml.Serialization.XmlElementAttribute("nature")]
        public virtual System.Collections.Generic.List<string> nature {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("version")]
        public virtual System.Collections.Generic.List<DocumentActeTypeVersion> version {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual DocumentActeType Clone() {
            return ((DocumentActeType)(this.MemberwiseClone()));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notaires.fr/interoperabilite/1.0")]
    public partial class DocumentActeTypeVersion {
        
        public virtual EnumTypeVersionDocument type {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual ElementReferenceType referenceDossier {
            get;
            set;
        }
        
        public virtual NotaireType notaire {
            get;
            set;
        }
        
        public virtual DateAvecPrecisionType dateActe {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fichier")]
        public virtual System.Collections.Generic.List<FichierType> fichier {
            get;
            set;
        }
        
        public virtual string commentaires {
            get;
            set;
        }
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        public virtual DocumentActeTypeVersion Clone() {
            return ((DocumentActeTypeVersion)(this.MemberwiseClone()));
        }
    }
}
#pragma warning restore 1591
