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
    public class Niveau : StoredObjectOfNiveauGuid {
        private string codeField;
        private string libelleField;
        private Nullable<int> ordreField;
        private string idModuleField;
        private Module moduleField;

        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<int> Ordre {
            get {
                return this.ordreField;
            }
            set {
                this.ordreField = value;
            }
        }

        public string IdModule {
            get {
                return this.idModuleField;
            }
            set {
                this.idModuleField = value;
            }
        }

        public Module Module {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
            }
        }
    }
}
