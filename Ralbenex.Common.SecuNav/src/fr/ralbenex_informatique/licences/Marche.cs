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
    public class Marche : StoredObjectOfMarcheString {
        private string nomField;
        private Module[] modulesField;

        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }

        public Module[] Modules {
            get {
                return this.modulesField;
            }
            set {
                this.modulesField = value;
            }
        }
    }
}
