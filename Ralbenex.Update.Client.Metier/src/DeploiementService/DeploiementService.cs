namespace Ralbenex.Update.Client.Metier.DeploiementService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResultatAuthentification {
        
        private string idClientField;
        
        private string matriculeField;
        
        private string nomClientField;
        
        private string numeroKimoceField;
        
        private short resultatAuthentificationBizField;
        
        private bool resultatAuthentificationBizFieldSpecified;
        
        private SiteInfo[] sitesField;
        
        public string IdClient {
            get {
                return this.idClientField;
            }
            set {
                this.idClientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Matricule {
            get {
                return this.matriculeField;
            }
            set {
                this.matriculeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomClient {
            get {
                return this.nomClientField;
            }
            set {
                this.nomClientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NumeroKimoce {
            get {
                return this.numeroKimoceField;
            }
            set {
                this.numeroKimoceField = value;
            }
        }
        
        public short ResultatAuthentificationBiz {
            get {
                return this.resultatAuthentificationBizField;
            }
            set {
                this.resultatAuthentificationBizField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResultatAuthentificationBizSpecified {
            get {
                return this.resultatAuthentificationBizFieldSpecified;
            }
            set {
                this.resultatAuthentificationBizFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SiteInfo[] Sites {
            get {
                return this.sitesField;
            }
            set {
                this.sitesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SiteInfo {
        
        private string adresse1Field;
        
        private string adresse2Field;
        
        private string codePostalField;
        
        private int idSiteField;
        
        private bool idSiteFieldSpecified;
        
        private string libelleField;
        
        private string libelleSiteField;
        
        private string villeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Adresse1 {
            get {
                return this.adresse1Field;
            }
            set {
                this.adresse1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Adresse2 {
            get {
                return this.adresse2Field;
            }
            set {
                this.adresse2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodePostal {
            get {
                return this.codePostalField;
            }
            set {
                this.codePostalField = value;
            }
        }
        
        public int IdSite {
            get {
                return this.idSiteField;
            }
            set {
                this.idSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSiteSpecified {
            get {
                return this.idSiteFieldSpecified;
            }
            set {
                this.idSiteFieldSpecified = value;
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
        public string LibelleSite {
            get {
                return this.libelleSiteField;
            }
            set {
                this.libelleSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Ville {
            get {
                return this.villeField;
            }
            set {
                this.villeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ContactInfo {
        
        private string emailField;
        
        private string idField;
        
        private string nomField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServeurInfo {
        
        private ContactInfo[] contactsField;
        
        private bool disclaimerAccepteField;
        
        private bool disclaimerAccepteFieldSpecified;
        
        private string idField;
        
        private System.Nullable<int> idSiteField;
        
        private bool idSiteFieldSpecified;
        
        private int minuteInterrogationFUField;
        
        private bool minuteInterrogationFUFieldSpecified;
        
        private string nomField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ContactInfo[] Contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
        
        public bool DisclaimerAccepte {
            get {
                return this.disclaimerAccepteField;
            }
            set {
                this.disclaimerAccepteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisclaimerAccepteSpecified {
            get {
                return this.disclaimerAccepteFieldSpecified;
            }
            set {
                this.disclaimerAccepteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdSite {
            get {
                return this.idSiteField;
            }
            set {
                this.idSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSiteSpecified {
            get {
                return this.idSiteFieldSpecified;
            }
            set {
                this.idSiteFieldSpecified = value;
            }
        }
        
        public int MinuteInterrogationFU {
            get {
                return this.minuteInterrogationFUField;
            }
            set {
                this.minuteInterrogationFUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinuteInterrogationFUSpecified {
            get {
                return this.minuteInterrogationFUFieldSpecified;
            }
            set {
                this.minuteInterrogationFUFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnvoiInfo {
        
        private bool authentificationField;
        
        private bool authentificationFieldSpecified;
        
        private EtatEnvoi etatField;
        
        private bool etatFieldSpecified;
        
        private string idEnvoiField;
        
        private string motDePasseField;
        
        private string nomFichierField;
        
        private string nomUtilisateurField;
        
        private string urlField;
        
        public bool Authentification {
            get {
                return this.authentificationField;
            }
            set {
                this.authentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthentificationSpecified {
            get {
                return this.authentificationFieldSpecified;
            }
            set {
                this.authentificationFieldSpecified = value;
            }
        }
        
        public EtatEnvoi Etat {
            get {
                return this.etatField;
            }
            set {
                this.etatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EtatSpecified {
            get {
                return this.etatFieldSpecified;
            }
            set {
                this.etatFieldSpecified = value;
            }
        }
        
        public string IdEnvoi {
            get {
                return this.idEnvoiField;
            }
            set {
                this.idEnvoiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MotDePasse {
            get {
                return this.motDePasseField;
            }
            set {
                this.motDePasseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomFichier {
            get {
                return this.nomFichierField;
            }
            set {
                this.nomFichierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomUtilisateur {
            get {
                return this.nomUtilisateurField;
            }
            set {
                this.nomUtilisateurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProgressionEnvoi {
        
        private string idEnvoiField;
        
        private string idServeurField;
        
        private string nomFichierField;
        
        private long tailleTotaleField;
        
        private bool tailleTotaleFieldSpecified;
        
        private long tailleTransfereeField;
        
        private bool tailleTransfereeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IdEnvoi {
            get {
                return this.idEnvoiField;
            }
            set {
                this.idEnvoiField = value;
            }
        }
        
        public string IdServeur {
            get {
                return this.idServeurField;
            }
            set {
                this.idServeurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomFichier {
            get {
                return this.nomFichierField;
            }
            set {
                this.nomFichierField = value;
            }
        }
        
        public long TailleTotale {
            get {
                return this.tailleTotaleField;
            }
            set {
                this.tailleTotaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TailleTotaleSpecified {
            get {
                return this.tailleTotaleFieldSpecified;
            }
            set {
                this.tailleTotaleFieldSpecified = value;
            }
        }
        
        public long TailleTransferee {
            get {
                return this.tailleTransfereeField;
            }
            set {
                this.tailleTransfereeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TailleTransfereeSpecified {
            get {
                return this.tailleTransfereeFieldSpecified;
            }
            set {
                this.tailleTransfereeFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeploiementInfo {
        
        private bool afficherErreursField;
        
        private bool afficherErreursFieldSpecified;
        
        private string idEtapeDeploiementField;
        
        private short idEtatAvancementField;
        
        private bool idEtatAvancementFieldSpecified;
        
        private string libelleProgressionField;
        
        private int pourcentageProgressionField;
        
        private bool pourcentageProgressionFieldSpecified;
        
        private long tailleTransfereeField;
        
        private bool tailleTransfereeFieldSpecified;
        
        public bool AfficherErreurs {
            get {
                return this.afficherErreursField;
            }
            set {
                this.afficherErreursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AfficherErreursSpecified {
            get {
                return this.afficherErreursFieldSpecified;
            }
            set {
                this.afficherErreursFieldSpecified = value;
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
        public string LibelleProgression {
            get {
                return this.libelleProgressionField;
            }
            set {
                this.libelleProgressionField = value;
            }
        }
        
        public int PourcentageProgression {
            get {
                return this.pourcentageProgressionField;
            }
            set {
                this.pourcentageProgressionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PourcentageProgressionSpecified {
            get {
                return this.pourcentageProgressionFieldSpecified;
            }
            set {
                this.pourcentageProgressionFieldSpecified = value;
            }
        }
        
        public long TailleTransferee {
            get {
                return this.tailleTransfereeField;
            }
            set {
                this.tailleTransfereeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TailleTransfereeSpecified {
            get {
                return this.tailleTransfereeFieldSpecified;
            }
            set {
                this.tailleTransfereeFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PlageHoraire {
        
        private System.Nullable<System.DateTime> heureDebutField;
        
        private bool heureDebutFieldSpecified;
        
        private System.Nullable<System.DateTime> heureFinField;
        
        private bool heureFinFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> HeureDebut {
            get {
                return this.heureDebutField;
            }
            set {
                this.heureDebutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeureDebutSpecified {
            get {
                return this.heureDebutFieldSpecified;
            }
            set {
                this.heureDebutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> HeureFin {
            get {
                return this.heureFinField;
            }
            set {
                this.heureFinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeureFinSpecified {
            get {
                return this.heureFinFieldSpecified;
            }
            set {
                this.heureFinFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FichierInstallation {
        
        private string chaineParametresExeField;
        
        private bool exeALancerField;
        
        private bool exeALancerFieldSpecified;
        
        private string nomExeALancerField;
        
        private System.Nullable<short> ordreField;
        
        private bool ordreFieldSpecified;

        private string urlField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChaineParametresExe {
            get {
                return this.chaineParametresExeField;
            }
            set {
                this.chaineParametresExeField = value;
            }
        }
        
        public bool ExeALancer {
            get {
                return this.exeALancerField;
            }
            set {
                this.exeALancerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExeALancerSpecified {
            get {
                return this.exeALancerFieldSpecified;
            }
            set {
                this.exeALancerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomExeALancer {
            get {
                return this.nomExeALancerField;
            }
            set {
                this.nomExeALancerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> Ordre {
            get {
                return this.ordreField;
            }
            set {
                this.ordreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrdreSpecified {
            get {
                return this.ordreFieldSpecified;
            }
            set {
                this.ordreFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
