// Generated from the licence service WSDL (wsdl.exe): the data types of Service that the first commit lacks.
namespace Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfPerimetreGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Perimetre))]
    public partial class StoredObjectOfPerimetre : StoredObjectBase {
        public bool CreatedInDb { get; set; }
        public bool IsModified { get; set; }
        public object InfosComplementaires { get; set; }
        public bool DontLazyLoad { get; set; }
        public System.DateTime DateCreation { get; set; }
        public System.DateTime DateDerniereModif { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Perimetre))]
    public partial class StoredObjectOfPerimetreGuid : StoredObjectOfPerimetre {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Id { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class Perimetre : StoredObjectOfPerimetreGuid {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfParametreGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Parametre))]
    public partial class StoredObjectOfParametre : StoredObjectBase {
        public bool CreatedInDb { get; set; }
        public bool IsModified { get; set; }
        public object InfosComplementaires { get; set; }
        public bool DontLazyLoad { get; set; }
        public System.DateTime DateCreation { get; set; }
        public System.DateTime DateDerniereModif { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Parametre))]
    public partial class StoredObjectOfParametreGuid : StoredObjectOfParametre {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Id { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class Parametre : StoredObjectOfParametreGuid {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfLogNavigationGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogNavigation))]
    public partial class StoredObjectOfLogNavigation : StoredObjectBase {
        public bool CreatedInDb { get; set; }
        public bool IsModified { get; set; }
        public object InfosComplementaires { get; set; }
        public bool DontLazyLoad { get; set; }
        public System.DateTime DateCreation { get; set; }
        public System.DateTime DateDerniereModif { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogNavigation))]
    public partial class StoredObjectOfLogNavigationGuid : StoredObjectOfLogNavigation {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Id { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class LogNavigation : StoredObjectOfLogNavigationGuid {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfLogNavigationAccesGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogNavigationAcces))]
    public partial class StoredObjectOfLogNavigationAcces : StoredObjectBase {
        public bool CreatedInDb { get; set; }
        public bool IsModified { get; set; }
        public object InfosComplementaires { get; set; }
        public bool DontLazyLoad { get; set; }
        public System.DateTime DateCreation { get; set; }
        public System.DateTime DateDerniereModif { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogNavigationAcces))]
    public partial class StoredObjectOfLogNavigationAccesGuid : StoredObjectOfLogNavigationAcces {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Id { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class LogNavigationAcces : StoredObjectOfLogNavigationAccesGuid {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class ElementNavigation : StoredObjectOfElementNavigationGuid {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class MiseAJourLicences {
        public string[] LicencesACreer { get; set; }
        public string[] LicencesAModifier { get; set; }
        public System.Guid[] LicencesASupprimer { get; set; }
        public int NombreMisesAJours { get; set; }
        public string NouveauCodeClient { get; set; }
        public SiteLicence NouveauSite { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class ResultatChangement {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public enum RaisonChangement {
        Autre,
    }
}
