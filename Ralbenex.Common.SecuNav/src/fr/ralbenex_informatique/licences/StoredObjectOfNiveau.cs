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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfNiveauGuid))]
    public class StoredObjectOfNiveau : StoredObjectBase {
        private bool createdInDbField;
        private bool isModifiedField;
        private object infosComplementairesField;
        private bool dontLazyLoadField;
        private System.DateTime dateCreationField;
        private System.DateTime dateDerniereModifField;

        public bool CreatedInDb {
            get {
                return this.createdInDbField;
            }
            set {
                this.createdInDbField = value;
            }
        }

        public bool IsModified {
            get {
                return this.isModifiedField;
            }
            set {
                this.isModifiedField = value;
            }
        }

        public object InfosComplementaires {
            get {
                return this.infosComplementairesField;
            }
            set {
                this.infosComplementairesField = value;
            }
        }

        public bool DontLazyLoad {
            get {
                return this.dontLazyLoadField;
            }
            set {
                this.dontLazyLoadField = value;
            }
        }

        public System.DateTime DateCreation {
            get {
                return this.dateCreationField;
            }
            set {
                this.dateCreationField = value;
            }
        }

        public System.DateTime DateDerniereModif {
            get {
                return this.dateDerniereModifField;
            }
            set {
                this.dateDerniereModifField = value;
            }
        }
    }
}
