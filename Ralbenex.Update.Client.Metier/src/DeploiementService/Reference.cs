namespace Ralbenex.Update.Client.Metier.DeploiementService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    public class ElementDeploiement {
        
        private bool aInstallerApresTelechargementField;
        
        private bool aInstallerApresTelechargementFieldSpecified;
        
        private bool aInstallerAsapField;
        
        private bool aInstallerAsapFieldSpecified;
        
        private bool authentificationAuTelechargementField;
        
        private bool authentificationAuTelechargementFieldSpecified;
        
        private string cheminVerifInstallationField;
        
        private System.DateTime dateInstallationField;
        
        private bool dateInstallationFieldSpecified;
        
        private FichierInstallation[] fichiersInstallationField;
        
        private bool forcerInstallationAutoField;
        
        private bool forcerInstallationAutoFieldSpecified;
        
        private bool forcerInstallationManuelleField;
        
        private bool forcerInstallationManuelleFieldSpecified;
        
        private string idDeploiementField;
        
        private string idEtapeDeploiementField;
        
        private short idEtatAvancementField;
        
        private bool idEtatAvancementFieldSpecified;
        
        private string idModuleField;
        
        private short idTypeVerifInstallationField;
        
        private bool idTypeVerifInstallationFieldSpecified;
        
        private string libelleDeploiementField;
        
        private string motDePasseTelechargementField;
        
        private string nomUtilisateurTelechargementField;
        
        private bool raccourciAvecNomCourtField;
        
        private bool raccourciAvecNomCourtFieldSpecified;
        
        private bool reinitialisationField;
        
        private bool reinitialisationFieldSpecified;
        
        private bool telechargementDirectField;
        
        private bool telechargementDirectFieldSpecified;
        
        private string versionDeploiementField;
        
        public bool AInstallerApresTelechargement {
            get {
                return this.aInstallerApresTelechargementField;
            }
            set {
                this.aInstallerApresTelechargementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AInstallerApresTelechargementSpecified {
            get {
                return this.aInstallerApresTelechargementFieldSpecified;
            }
            set {
                this.aInstallerApresTelechargementFieldSpecified = value;
            }
        }
        
        public bool AInstallerAsap {
            get {
                return this.aInstallerAsapField;
            }
            set {
                this.aInstallerAsapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AInstallerAsapSpecified {
            get {
                return this.aInstallerAsapFieldSpecified;
            }
            set {
                this.aInstallerAsapFieldSpecified = value;
            }
        }
        
        public bool AuthentificationAuTelechargement {
            get {
                return this.authentificationAuTelechargementField;
            }
            set {
                this.authentificationAuTelechargementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthentificationAuTelechargementSpecified {
            get {
                return this.authentificationAuTelechargementFieldSpecified;
            }
            set {
                this.authentificationAuTelechargementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CheminVerifInstallation {
            get {
                return this.cheminVerifInstallationField;
            }
            set {
                this.cheminVerifInstallationField = value;
            }
        }
        
        public System.DateTime DateInstallation {
            get {
                return this.dateInstallationField;
            }
            set {
                this.dateInstallationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateInstallationSpecified {
            get {
                return this.dateInstallationFieldSpecified;
            }
            set {
                this.dateInstallationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public FichierInstallation[] FichiersInstallation {
            get {
                return this.fichiersInstallationField;
            }
            set {
                this.fichiersInstallationField = value;
            }
        }
        
        public bool ForcerInstallationAuto {
            get {
                return this.forcerInstallationAutoField;
            }
            set {
                this.forcerInstallationAutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForcerInstallationAutoSpecified {
            get {
                return this.forcerInstallationAutoFieldSpecified;
            }
            set {
                this.forcerInstallationAutoFieldSpecified = value;
            }
        }
        
        public bool ForcerInstallationManuelle {
            get {
                return this.forcerInstallationManuelleField;
            }
            set {
                this.forcerInstallationManuelleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForcerInstallationManuelleSpecified {
            get {
                return this.forcerInstallationManuelleFieldSpecified;
            }
            set {
                this.forcerInstallationManuelleFieldSpecified = value;
            }
        }
        
        public string IdDeploiement {
            get {
                return this.idDeploiementField;
            }
            set {
                this.idDeploiementField = value;
            }
        }
        
        public string IdEtapeDeploiement {
            get {
                return this.idEtapeDeploiementField;
            }
            set {
                this.idEtapeDeploiementField = value;
            }
        }
        
        public short IdEtatAvancement {
            get {
                return this.idEtatAvancementField;
            }
            set {
                this.idEtatAvancementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdEtatAvancementSpecified {
            get {
                return this.idEtatAvancementFieldSpecified;
            }
            set {
                this.idEtatAvancementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IdModule {
            get {
                return this.idModuleField;
            }
            set {
                this.idModuleField = value;
            }
        }
        
        public short IdTypeVerifInstallation {
            get {
                return this.idTypeVerifInstallationField;
            }
            set {
                this.idTypeVerifInstallationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTypeVerifInstallationSpecified {
            get {
                return this.idTypeVerifInstallationFieldSpecified;
            }
            set {
                this.idTypeVerifInstallationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LibelleDeploiement {
            get {
                return this.libelleDeploiementField;
            }
            set {
                this.libelleDeploiementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MotDePasseTelechargement {
            get {
                return this.motDePasseTelechargementField;
            }
            set {
                this.motDePasseTelechargementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomUtilisateurTelechargement {
            get {
                return this.nomUtilisateurTelechargementField;
            }
            set {
                this.nomUtilisateurTelechargementField = value;
            }
        }
        
        public bool RaccourciAvecNomCourt {
            get {
                return this.raccourciAvecNomCourtField;
            }
            set {
                this.raccourciAvecNomCourtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RaccourciAvecNomCourtSpecified {
            get {
                return this.raccourciAvecNomCourtFieldSpecified;
            }
            set {
                this.raccourciAvecNomCourtFieldSpecified = value;
            }
        }
        
        public bool Reinitialisation {
            get {
                return this.reinitialisationField;
            }
            set {
                this.reinitialisationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReinitialisationSpecified {
            get {
                return this.reinitialisationFieldSpecified;
            }
            set {
                this.reinitialisationFieldSpecified = value;
            }
        }
        
        public bool TelechargementDirect {
            get {
                return this.telechargementDirectField;
            }
            set {
                this.telechargementDirectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TelechargementDirectSpecified {
            get {
                return this.telechargementDirectFieldSpecified;
            }
            set {
                this.telechargementDirectFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VersionDeploiement {
            get {
                return this.versionDeploiementField;
            }
            set {
                this.versionDeploiementField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    public class UpdateInfo {
        
        private ElementDeploiement[] elementsField;
        
        private short frequenceInterrogationField;
        
        private bool frequenceInterrogationFieldSpecified;
        
        private System.Nullable<System.DateTime> heureInstallationField;
        
        private bool heureInstallationFieldSpecified;
        
        private bool installationAutoField;
        
        private bool installationAutoFieldSpecified;
        
        private System.Nullable<int> minuteInterrogationField;
        
        private bool minuteInterrogationFieldSpecified;
        
        private PlageHoraire[] plagesNonTelechargementField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ElementDeploiement[] Elements {
            get {
                return this.elementsField;
            }
            set {
                this.elementsField = value;
            }
        }
        
        public short FrequenceInterrogation {
            get {
                return this.frequenceInterrogationField;
            }
            set {
                this.frequenceInterrogationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrequenceInterrogationSpecified {
            get {
                return this.frequenceInterrogationFieldSpecified;
            }
            set {
                this.frequenceInterrogationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> HeureInstallation {
            get {
                return this.heureInstallationField;
            }
            set {
                this.heureInstallationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeureInstallationSpecified {
            get {
                return this.heureInstallationFieldSpecified;
            }
            set {
                this.heureInstallationFieldSpecified = value;
            }
        }
        
        public bool InstallationAuto {
            get {
                return this.installationAutoField;
            }
            set {
                this.installationAutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstallationAutoSpecified {
            get {
                return this.installationAutoFieldSpecified;
            }
            set {
                this.installationAutoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinuteInterrogation {
            get {
                return this.minuteInterrogationField;
            }
            set {
                this.minuteInterrogationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinuteInterrogationSpecified {
            get {
                return this.minuteInterrogationFieldSpecified;
            }
            set {
                this.minuteInterrogationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public PlageHoraire[] PlagesNonTelechargement {
            get {
                return this.plagesNonTelechargementField;
            }
            set {
                this.plagesNonTelechargementField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    public class RalbenexSoftware {
        
        private string complementField;
        
        private string libelleField;
        
        private string nomOfficielField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Complement {
            get {
                return this.complementField;
            }
            set {
                this.complementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomOfficiel {
            get {
                return this.nomOfficielField;
            }
            set {
                this.nomOfficielField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
