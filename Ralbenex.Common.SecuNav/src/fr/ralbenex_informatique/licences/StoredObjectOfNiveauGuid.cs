namespace Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.editeur.example")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Niveau))]
    public class StoredObjectOfNiveauGuid : StoredObjectOfNiveau {
        private System.Guid idField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
