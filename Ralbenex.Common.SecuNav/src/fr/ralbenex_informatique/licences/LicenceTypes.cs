#pragma warning disable 1591

namespace Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfGroupeGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfDroitGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Droit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfDroit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Niveau))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfDonnee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfDonneeGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Donnee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfLogNavigationAcces))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfLogNavigationAccesGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfPerimetre))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfPerimetreGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Perimetre))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfLogNavigation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfLogNavigationGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogNavigation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfParametre))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfParametreGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Parametre))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfFavori))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfFavoriGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Favori))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfUtilisateur))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfUtilisateurGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Utilisateur))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfGroupe))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Groupe))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfNiveauGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogNavigationAcces))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfNiveau))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfElementNavigation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfElementNavigationGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ElementNavigation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfEcran))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfEcranGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ecran))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfMarche))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfMarcheString))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Marche))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfModule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfModuleString))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Module))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfSiteLicence))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfSiteLicenceGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SiteLicence))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public abstract partial class StoredObjectBase {
        protected StoredObjectBase() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfSiteLicenceGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SiteLicence))]
    public partial class StoredObjectOfSiteLicence : StoredObjectBase {
        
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
        public StoredObjectOfSiteLicence() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SiteLicence))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StoredObjectOfSiteLicenceGuid : StoredObjectOfSiteLicence {
        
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
        public StoredObjectOfSiteLicenceGuid() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class SiteLicence : StoredObjectOfSiteLicenceGuid {
        
        private string codeClientField;
        
        private string adresse1Field;
        
        private string adresse2Field;
        
        private string codePostalField;
        
        private string villeField;
        
        private string idSiteField;
        
        private string libelleField;

        public string CodeClient {
            get {
                return this.codeClientField;
            }
            set {
                this.codeClientField = value;
            }
        }
        
        public string Adresse1 {
            get {
                return this.adresse1Field;
            }
            set {
                this.adresse1Field = value;
            }
        }
        
        public string Adresse2 {
            get {
                return this.adresse2Field;
            }
            set {
                this.adresse2Field = value;
            }
        }
        
        public string CodePostal {
            get {
                return this.codePostalField;
            }
            set {
                this.codePostalField = value;
            }
        }
        
        public string Ville {
            get {
                return this.villeField;
            }
            set {
                this.villeField = value;
            }
        }
        
        public string IdSite {
            get {
                return this.idSiteField;
            }
            set {
                this.idSiteField = value;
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

        public SiteLicence() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class ConsoInfo {
        
        private System.Guid idConsommationField;
        
        private string idCreditField;
        
        private string loginUtilisateurField;
        
        private string compteWindowsField;
        
        private string commentaireField;
        
        private string info1Field;
        
        private string info2Field;
        
        private string info3Field;
        
        private string info4Field;
        
        private string info5Field;
        
        private string ordinateurField;
        
        private System.DateTime dateCreationField;
        
        private decimal quantiteField;
        
        private byte[] consommationVerifField;

        public System.Guid IdConsommation {
            get {
                return this.idConsommationField;
            }
            set {
                this.idConsommationField = value;
            }
        }
        
        public string IdCredit {
            get {
                return this.idCreditField;
            }
            set {
                this.idCreditField = value;
            }
        }
        
        public string LoginUtilisateur {
            get {
                return this.loginUtilisateurField;
            }
            set {
                this.loginUtilisateurField = value;
            }
        }
        
        public string CompteWindows {
            get {
                return this.compteWindowsField;
            }
            set {
                this.compteWindowsField = value;
            }
        }
        
        public string Commentaire {
            get {
                return this.commentaireField;
            }
            set {
                this.commentaireField = value;
            }
        }
        
        public string Info1 {
            get {
                return this.info1Field;
            }
            set {
                this.info1Field = value;
            }
        }
        
        public string Info2 {
            get {
                return this.info2Field;
            }
            set {
                this.info2Field = value;
            }
        }
        
        public string Info3 {
            get {
                return this.info3Field;
            }
            set {
                this.info3Field = value;
            }
        }
        
        public string Info4 {
            get {
                return this.info4Field;
            }
            set {
                this.info4Field = value;
            }
        }
        
        public string Info5 {
            get {
                return this.info5Field;
            }
            set {
                this.info5Field = value;
            }
        }
        
        public string Ordinateur {
            get {
                return this.ordinateurField;
            }
            set {
                this.ordinateurField = value;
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
        
        public decimal Quantite {
            get {
                return this.quantiteField;
            }
            set {
                this.quantiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ConsommationVerif {
            get {
                return this.consommationVerifField;
            }
            set {
                this.consommationVerifField = value;
            }
        }

        public ConsoInfo() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class ClientInfo {
        
        private string compteWindowsField;
        
        private string ordinateurField;
        
        private string osField;
        
        private string numeroSerieMachineField;
        
        private string numeroSerieWindowField;
        
        private string adresseMacField;

        public string CompteWindows {
            get {
                return this.compteWindowsField;
            }
            set {
                this.compteWindowsField = value;
            }
        }
        
        public string Ordinateur {
            get {
                return this.ordinateurField;
            }
            set {
                this.ordinateurField = value;
            }
        }
        
        public string OS {
            get {
                return this.osField;
            }
            set {
                this.osField = value;
            }
        }
        
        public string NumeroSerieMachine {
            get {
                return this.numeroSerieMachineField;
            }
            set {
                this.numeroSerieMachineField = value;
            }
        }
        
        public string NumeroSerieWindow {
            get {
                return this.numeroSerieWindowField;
            }
            set {
                this.numeroSerieWindowField = value;
            }
        }
        
        public string AdresseMac {
            get {
                return this.adresseMacField;
            }
            set {
                this.adresseMacField = value;
            }
        }
        public ClientInfo() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class ColorPalette {
        public ColorPalette() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Image))]
    public abstract partial class MarshalByRefObject {
        protected MarshalByRefObject() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public abstract partial class Image : MarshalByRefObject {
        
        private object tagField;
        
        private ColorPalette paletteField;

        public object Tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        public ColorPalette Palette {
            get {
                return this.paletteField;
            }
            set {
                this.paletteField = value;
            }
        }

        protected Image() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class Version {
        public Version() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class VerificationLicence {
        
        private System.Data.DataSet verifSousModulesField;
        
        private CodeVerificationLicence codeField;
        
        private System.DateTime dateExpirationField;
        
        private string messageField;
        
        private string complementMessageField;
        
        private string messageCourtField;
        
        private Module moduleField;
        
        private Niveau niveauField;
        
        private short nbrePostesField;

        public System.Data.DataSet VerifSousModules {
            get {
                return this.verifSousModulesField;
            }
            set {
                this.verifSousModulesField = value;
            }
        }
        
        public CodeVerificationLicence Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public System.DateTime DateExpiration {
            get {
                return this.dateExpirationField;
            }
            set {
                this.dateExpirationField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public string ComplementMessage {
            get {
                return this.complementMessageField;
            }
            set {
                this.complementMessageField = value;
            }
        }
        
        public string MessageCourt {
            get {
                return this.messageCourtField;
            }
            set {
                this.messageCourtField = value;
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
        
        public Niveau Niveau {
            get {
                return this.niveauField;
            }
            set {
                this.niveauField = value;
            }
        }
        
        public short NbrePostes {
            get {
                return this.nbrePostesField;
            }
            set {
                this.nbrePostesField = value;
            }
        }

        public VerificationLicence() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Module))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfModuleString))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StoredObjectOfModule : StoredObjectBase {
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

        public StoredObjectOfModule() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Module))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public partial class StoredObjectOfModuleString : StoredObjectOfModule {
        
        private string idField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public StoredObjectOfModuleString() {
        }
    }
}

#pragma warning restore 1591
