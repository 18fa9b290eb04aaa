namespace Ralbenex.Notaires.RealSsl.MetierService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/services/2007/06")]
    public partial class LimitationsMinutierType36 : LimitationsMinutierType {
        
        private double tailleMaxNoteMoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double TailleMaxNoteMo {
            get {
                return this.tailleMaxNoteMoField;
            }
            set {
                this.tailleMaxNoteMoField = value;
                this.RaisePropertyChanged("TailleMaxNoteMo");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public partial class GetEtatRequest : ParametreSecuriseType {
        
        private string noChronoField;
        
        private int indexField;
        
        private bool indexFieldSpecified;
        
        private string racineSignacteField;
        
        private string racineDeposacteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NoChrono {
            get {
                return this.noChronoField;
            }
            set {
                this.noChronoField = value;
                this.RaisePropertyChanged("NoChrono");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
                this.RaisePropertyChanged("Index");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexSpecified {
            get {
                return this.indexFieldSpecified;
            }
            set {
                this.indexFieldSpecified = value;
                this.RaisePropertyChanged("IndexSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RacineSignacte {
            get {
                return this.racineSignacteField;
            }
            set {
                this.racineSignacteField = value;
                this.RaisePropertyChanged("RacineSignacte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string RacineDeposacte {
            get {
                return this.racineDeposacteField;
            }
            set {
                this.racineDeposacteField = value;
                this.RaisePropertyChanged("RacineDeposacte");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public partial class NotifierNouvelActeRequest : ParametreSecuriseType {
        
        private string idNotaireField;
        
        private string crpcenField;
        
        private string chronoOfficeField;
        
        private LieuStockageType lieuStockageField;
        
        private string objetField;
        
        private System.DateTime dateEtablissementField;
        
        private NatureActeType natureActeField;
        
        private string nomFichierPrincipalField;
        
        private string cheminFichierPrincipalField;
        
        private System.DateTime dateModificationField;
        
        private string ipDerniereModificationField;
        
        private string idSSIIField;
        
        private string idLogicielField;
        
        private string versionLogicielField;
        
        private string racineSignacteField;
        
        private string racineDeposacteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdNotaire {
            get {
                return this.idNotaireField;
            }
            set {
                this.idNotaireField = value;
                this.RaisePropertyChanged("IdNotaire");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Crpcen {
            get {
                return this.crpcenField;
            }
            set {
                this.crpcenField = value;
                this.RaisePropertyChanged("Crpcen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ChronoOffice {
            get {
                return this.chronoOfficeField;
            }
            set {
                this.chronoOfficeField = value;
                this.RaisePropertyChanged("ChronoOffice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LieuStockageType LieuStockage {
            get {
                return this.lieuStockageField;
            }
            set {
                this.lieuStockageField = value;
                this.RaisePropertyChanged("LieuStockage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Objet {
            get {
                return this.objetField;
            }
            set {
                this.objetField = value;
                this.RaisePropertyChanged("Objet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=5)]
        public System.DateTime DateEtablissement {
            get {
                return this.dateEtablissementField;
            }
            set {
                this.dateEtablissementField = value;
                this.RaisePropertyChanged("DateEtablissement");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public NatureActeType NatureActe {
            get {
                return this.natureActeField;
            }
            set {
                this.natureActeField = value;
                this.RaisePropertyChanged("NatureActe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string NomFichierPrincipal {
            get {
                return this.nomFichierPrincipalField;
            }
            set {
                this.nomFichierPrincipalField = value;
                this.RaisePropertyChanged("NomFichierPrincipal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CheminFichierPrincipal {
            get {
                return this.cheminFichierPrincipalField;
            }
            set {
                this.cheminFichierPrincipalField = value;
                this.RaisePropertyChanged("CheminFichierPrincipal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime DateModification {
            get {
                return this.dateModificationField;
            }
            set {
                this.dateModificationField = value;
                this.RaisePropertyChanged("DateModification");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string IpDerniereModification {
            get {
                return this.ipDerniereModificationField;
            }
            set {
                this.ipDerniereModificationField = value;
                this.RaisePropertyChanged("IpDerniereModification");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string IdSSII {
            get {
                return this.idSSIIField;
            }
            set {
                this.idSSIIField = value;
                this.RaisePropertyChanged("IdSSII");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string IdLogiciel {
            get {
                return this.idLogicielField;
            }
            set {
                this.idLogicielField = value;
                this.RaisePropertyChanged("IdLogiciel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string VersionLogiciel {
            get {
                return this.versionLogicielField;
            }
            set {
                this.versionLogicielField = value;
                this.RaisePropertyChanged("VersionLogiciel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string RacineSignacte {
            get {
                return this.racineSignacteField;
            }
            set {
                this.racineSignacteField = value;
                this.RaisePropertyChanged("RacineSignacte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string RacineDeposacte {
            get {
                return this.racineDeposacteField;
            }
            set {
                this.racineDeposacteField = value;
                this.RaisePropertyChanged("RacineDeposacte");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public partial class NotifierNouvelleMentionRequest : ParametreSecuriseType {
        
        private string idNotaireField;
        
        private string crpcenField;
        
        private string noChronoMicenField;
        
        private int indexField;
        
        private string libelleField;
        
        private System.DateTime dateEtablissementField;
        
        private NatureMentionType natureMentionField;
        
        private string idXmlField;
        
        private string nomFichierPrincipalField;
        
        private string cheminFichierPrincipalField;
        
        private System.DateTime dateModificationField;
        
        private string ipDerniereModificationField;
        
        private string idSSIIField;
        
        private string idLogicielField;
        
        private string versionLogicielField;
        
        private string racineSignacteField;
        
        private string racineDeposacteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdNotaire {
            get {
                return this.idNotaireField;
            }
            set {
                this.idNotaireField = value;
                this.RaisePropertyChanged("IdNotaire");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Crpcen {
            get {
                return this.crpcenField;
            }
            set {
                this.crpcenField = value;
                this.RaisePropertyChanged("Crpcen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NoChronoMicen {
            get {
                return this.noChronoMicenField;
            }
            set {
                this.noChronoMicenField = value;
                this.RaisePropertyChanged("NoChronoMicen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
                this.RaisePropertyChanged("Index");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
                this.RaisePropertyChanged("Libelle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=5)]
        public System.DateTime DateEtablissement {
            get {
                return this.dateEtablissementField;
            }
            set {
                this.dateEtablissementField = value;
                this.RaisePropertyChanged("DateEtablissement");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public NatureMentionType NatureMention {
            get {
                return this.natureMentionField;
            }
            set {
                this.natureMentionField = value;
                this.RaisePropertyChanged("NatureMention");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string IdXml {
            get {
                return this.idXmlField;
            }
            set {
                this.idXmlField = value;
                this.RaisePropertyChanged("IdXml");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string NomFichierPrincipal {
            get {
                return this.nomFichierPrincipalField;
            }
            set {
                this.nomFichierPrincipalField = value;
                this.RaisePropertyChanged("NomFichierPrincipal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CheminFichierPrincipal {
            get {
                return this.cheminFichierPrincipalField;
            }
            set {
                this.cheminFichierPrincipalField = value;
                this.RaisePropertyChanged("CheminFichierPrincipal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.DateTime DateModification {
            get {
                return this.dateModificationField;
            }
            set {
                this.dateModificationField = value;
                this.RaisePropertyChanged("DateModification");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string IpDerniereModification {
            get {
                return this.ipDerniereModificationField;
            }
            set {
                this.ipDerniereModificationField = value;
                this.RaisePropertyChanged("IpDerniereModification");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string IdSSII {
            get {
                return this.idSSIIField;
            }
            set {
                this.idSSIIField = value;
                this.RaisePropertyChanged("IdSSII");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string IdLogiciel {
            get {
                return this.idLogicielField;
            }
            set {
                this.idLogicielField = value;
                this.RaisePropertyChanged("IdLogiciel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string VersionLogiciel {
            get {
                return this.versionLogicielField;
            }
            set {
                this.versionLogicielField = value;
                this.RaisePropertyChanged("VersionLogiciel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string RacineSignacte {
            get {
                return this.racineSignacteField;
            }
            set {
                this.racineSignacteField = value;
                this.RaisePropertyChanged("RacineSignacte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string RacineDeposacte {
            get {
                return this.racineDeposacteField;
            }
            set {
                this.racineDeposacteField = value;
                this.RaisePropertyChanged("RacineDeposacte");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public partial class UpdateEtatRequest : ParametreSecuriseType {
        
        private EtatType etatTypeField;
        
        private string racineSignacteField;
        
        private string racineDeposacteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EtatType EtatType {
            get {
                return this.etatTypeField;
            }
            set {
                this.etatTypeField = value;
                this.RaisePropertyChanged("EtatType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string RacineSignacte {
            get {
                return this.racineSignacteField;
            }
            set {
                this.racineSignacteField = value;
                this.RaisePropertyChanged("RacineSignacte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RacineDeposacte {
            get {
                return this.racineDeposacteField;
            }
            set {
                this.racineDeposacteField = value;
                this.RaisePropertyChanged("RacineDeposacte");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public partial class GetOfficeInfoRequest : ParametreSecuriseType {
        
        private string crpcenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Crpcen {
            get {
                return this.crpcenField;
            }
            set {
                this.crpcenField = value;
                this.RaisePropertyChanged("Crpcen");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/services/2007/06")]
    public partial class OfficeInfoExt : OfficeInfoType {
        
        private EtatAbonnementType etatAbonnementField;
        
        private DroitsCollaborateurType[] listeCollaborateursField;
        
        private DerniereOperationType dernierDepotField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EtatAbonnementType EtatAbonnement {
            get {
                return this.etatAbonnementField;
            }
            set {
                this.etatAbonnementField = value;
                this.RaisePropertyChanged("EtatAbonnement");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ListeCollaborateurs", Order=1)]
        public DroitsCollaborateurType[] ListeCollaborateurs {
            get {
                return this.listeCollaborateursField;
            }
            set {
                this.listeCollaborateursField = value;
                this.RaisePropertyChanged("ListeCollaborateurs");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DerniereOperationType DernierDepot {
            get {
                return this.dernierDepotField;
            }
            set {
                this.dernierDepotField = value;
                this.RaisePropertyChanged("DernierDepot");
            }
        }
    }
}
