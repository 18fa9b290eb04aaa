namespace Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ecran))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfEcranGuid))]
    public class StoredObjectOfEcran : StoredObjectBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ecran))]
    public class StoredObjectOfEcranGuid : StoredObjectOfEcran {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public class Droit : StoredObjectOfDroitGuid {
        
        private string codeField;
        
        private string libelleField;
        
        private bool toutLeMondeField;
        
        private bool surContenuField;
        
        private bool droitGlobalField;
        
        private string idModuleField;
        
        private Groupe[] groupesField;
        
        private Utilisateur[] utilisateursField;
        
        private Ecran[] ecransField;
        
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
        
        public bool ToutLeMonde {
            get {
                return this.toutLeMondeField;
            }
            set {
                this.toutLeMondeField = value;
            }
        }
        
        public bool SurContenu {
            get {
                return this.surContenuField;
            }
            set {
                this.surContenuField = value;
            }
        }
        
        public bool DroitGlobal {
            get {
                return this.droitGlobalField;
            }
            set {
                this.droitGlobalField = value;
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
        
        public Groupe[] Groupes {
            get {
                return this.groupesField;
            }
            set {
                this.groupesField = value;
            }
        }
        
        public Utilisateur[] Utilisateurs {
            get {
                return this.utilisateursField;
            }
            set {
                this.utilisateursField = value;
            }
        }
        
        public Ecran[] Ecrans {
            get {
                return this.ecransField;
            }
            set {
                this.ecransField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Droit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfDroitGuid))]
    public class StoredObjectOfDroit : StoredObjectBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Droit))]
    public class StoredObjectOfDroitGuid : StoredObjectOfDroit {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public class Favori : StoredObjectOfFavoriGuid {
        
        private string libelleField;
        
        private byte[] iconeField;
        
        private Image imageIconeField;
        
        private int ordreField;
        
        private System.Guid idUtilisateurField;
        
        private Utilisateur utilisateurField;
        
        private System.Guid idGroupeField;
        
        private Groupe groupeField;
        
        private System.Guid idEcranField;
        
        private Ecran ecranField;
        
        private Parametre[] parametresField;
        
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Icone {
            get {
                return this.iconeField;
            }
            set {
                this.iconeField = value;
            }
        }
        
        public Image ImageIcone {
            get {
                return this.imageIconeField;
            }
            set {
                this.imageIconeField = value;
            }
        }
        
        public int Ordre {
            get {
                return this.ordreField;
            }
            set {
                this.ordreField = value;
            }
        }
        
        public System.Guid IdUtilisateur {
            get {
                return this.idUtilisateurField;
            }
            set {
                this.idUtilisateurField = value;
            }
        }
        
        public Utilisateur Utilisateur {
            get {
                return this.utilisateurField;
            }
            set {
                this.utilisateurField = value;
            }
        }
        
        public System.Guid IdGroupe {
            get {
                return this.idGroupeField;
            }
            set {
                this.idGroupeField = value;
            }
        }
        
        public Groupe Groupe {
            get {
                return this.groupeField;
            }
            set {
                this.groupeField = value;
            }
        }
        
        public System.Guid IdEcran {
            get {
                return this.idEcranField;
            }
            set {
                this.idEcranField = value;
            }
        }
        
        public Ecran Ecran {
            get {
                return this.ecranField;
            }
            set {
                this.ecranField = value;
            }
        }
        
        public Parametre[] Parametres {
            get {
                return this.parametresField;
            }
            set {
                this.parametresField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Favori))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfFavoriGuid))]
    public class StoredObjectOfFavori : StoredObjectBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Favori))]
    public class StoredObjectOfFavoriGuid : StoredObjectOfFavori {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public class Donnee : StoredObjectOfDonneeGuid {
        
        private string cleField;
        
        private string valeurField;
        
        private bool crypteeField;
        
        private System.Guid idUtilisateurField;
        
        private Utilisateur utilisateurField;
        
        private System.Guid idGroupeField;
        
        private Groupe groupeField;
        
        private string idModuleField;
        
        private Module moduleField;
        
        public string Cle {
            get {
                return this.cleField;
            }
            set {
                this.cleField = value;
            }
        }
        
        public string Valeur {
            get {
                return this.valeurField;
            }
            set {
                this.valeurField = value;
            }
        }
        
        public bool Cryptee {
            get {
                return this.crypteeField;
            }
            set {
                this.crypteeField = value;
            }
        }
        
        public System.Guid IdUtilisateur {
            get {
                return this.idUtilisateurField;
            }
            set {
                this.idUtilisateurField = value;
            }
        }
        
        public Utilisateur Utilisateur {
            get {
                return this.utilisateurField;
            }
            set {
                this.utilisateurField = value;
            }
        }
        
        public System.Guid IdGroupe {
            get {
                return this.idGroupeField;
            }
            set {
                this.idGroupeField = value;
            }
        }
        
        public Groupe Groupe {
            get {
                return this.groupeField;
            }
            set {
                this.groupeField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Utilisateur))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfUtilisateurGuid))]
    public class StoredObjectOfUtilisateur : StoredObjectBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Utilisateur))]
    public class StoredObjectOfUtilisateurGuid : StoredObjectOfUtilisateur {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public class Utilisateur : StoredObjectOfUtilisateurGuid {
        
        private string loginField;
        
        private FormatMotDePasse formatMotDePasseField;
        
        private string prenomField;
        
        private string nomField;
        
        private string nomAfficheField;
        
        private string codeField;
        
        private System.Nullable<System.DateTime> dateNaissanceField;
        
        private string descriptionField;
        
        private string telephoneFixeField;
        
        private string telephoneInterneField;
        
        private string telephonePortableField;
        
        private string faxField;
        
        private string autreTelephoneField;
        
        private string emailField;
        
        private string siteWebField;
        
        private string adresseField;
        
        private string codePostalField;
        
        private string villeField;
        
        private string paysField;
        
        private string boitePostaleField;
        
        private string cedexField;
        
        private string fonctionField;
        
        private string serviceField;
        
        private bool verrouilleField;
        
        private bool desactiveField;
        
        private System.DateTime dateDernierVerrouillageField;
        
        private System.DateTime dateDernierLoginField;
        
        private System.DateTime dateDernierChangementMdpField;
        
        private bool ralbenexField;
        
        private System.Guid jetonSessionField;
        
        private Favori[] favorisField;
        
        private Groupe[] groupesField;
        
        private Droit[] droitsUtilisateurField;
        
        public string Login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
            }
        }
        
        public FormatMotDePasse FormatMotDePasse {
            get {
                return this.formatMotDePasseField;
            }
            set {
                this.formatMotDePasseField = value;
            }
        }
        
        public string Prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
            }
        }
        
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
        
        public string NomAffiche {
            get {
                return this.nomAfficheField;
            }
            set {
                this.nomAfficheField = value;
            }
        }
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateNaissance {
            get {
                return this.dateNaissanceField;
            }
            set {
                this.dateNaissanceField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string TelephoneFixe {
            get {
                return this.telephoneFixeField;
            }
            set {
                this.telephoneFixeField = value;
            }
        }
        
        public string TelephoneInterne {
            get {
                return this.telephoneInterneField;
            }
            set {
                this.telephoneInterneField = value;
            }
        }
        
        public string TelephonePortable {
            get {
                return this.telephonePortableField;
            }
            set {
                this.telephonePortableField = value;
            }
        }
        
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public string AutreTelephone {
            get {
                return this.autreTelephoneField;
            }
            set {
                this.autreTelephoneField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string SiteWeb {
            get {
                return this.siteWebField;
            }
            set {
                this.siteWebField = value;
            }
        }
        
        public string Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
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
        
        public string Pays {
            get {
                return this.paysField;
            }
            set {
                this.paysField = value;
            }
        }
        
        public string BoitePostale {
            get {
                return this.boitePostaleField;
            }
            set {
                this.boitePostaleField = value;
            }
        }
        
        public string Cedex {
            get {
                return this.cedexField;
            }
            set {
                this.cedexField = value;
            }
        }
        
        public string Fonction {
            get {
                return this.fonctionField;
            }
            set {
                this.fonctionField = value;
            }
        }
        
        public string Service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        public bool Verrouille {
            get {
                return this.verrouilleField;
            }
            set {
                this.verrouilleField = value;
            }
        }
        
        public bool Desactive {
            get {
                return this.desactiveField;
            }
            set {
                this.desactiveField = value;
            }
        }
        
        public System.DateTime DateDernierVerrouillage {
            get {
                return this.dateDernierVerrouillageField;
            }
            set {
                this.dateDernierVerrouillageField = value;
            }
        }
        
        public System.DateTime DateDernierLogin {
            get {
                return this.dateDernierLoginField;
            }
            set {
                this.dateDernierLoginField = value;
            }
        }
        
        public System.DateTime DateDernierChangementMdp {
            get {
                return this.dateDernierChangementMdpField;
            }
            set {
                this.dateDernierChangementMdpField = value;
            }
        }
        
        public bool Ralbenex {
            get {
                return this.ralbenexField;
            }
            set {
                this.ralbenexField = value;
            }
        }
        
        public System.Guid JetonSession {
            get {
                return this.jetonSessionField;
            }
            set {
                this.jetonSessionField = value;
            }
        }
        
        public Favori[] Favoris {
            get {
                return this.favorisField;
            }
            set {
                this.favorisField = value;
            }
        }
        
        public Groupe[] Groupes {
            get {
                return this.groupesField;
            }
            set {
                this.groupesField = value;
            }
        }
        
        public Droit[] DroitsUtilisateur {
            get {
                return this.droitsUtilisateurField;
            }
            set {
                this.droitsUtilisateurField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Groupe))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoredObjectOfGroupeGuid))]
    public class StoredObjectOfGroupe : StoredObjectBase {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Groupe))]
    public class StoredObjectOfGroupeGuid : StoredObjectOfGroupe {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licences.ralbenex-informatique.fr")]
    public class Groupe : StoredObjectOfGroupeGuid {
        
        private string nomField;
        
        private string codeField;
        
        private string descriptionField;
        
        private Utilisateur[] utilisateursField;
        
        private Droit[] droitsField;
        
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public Utilisateur[] Utilisateurs {
            get {
                return this.utilisateursField;
            }
            set {
                this.utilisateursField = value;
            }
        }
        
        public Droit[] Droits {
            get {
                return this.droitsField;
            }
            set {
                this.droitsField = value;
            }
        }
    }
}
