#pragma warning disable 1591

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.extractionPdfV4 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class motif {
        
        private string code_motifField;
        
        /// <remarks/>
        public string code_motif {
            get {
                return this.code_motifField;
            }
            set {
                this.code_motifField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class qualificationDemande {
        
        private string reference_demandeField;
        
        private motif motifField;
        
        /// <remarks/>
        public string reference_demande {
            get {
                return this.reference_demandeField;
            }
            set {
                this.reference_demandeField = value;
            }
        }
        
        /// <remarks/>
        public motif motif {
            get {
                return this.motifField;
            }
            set {
                this.motifField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class enteteDemande {
        
        private System.DateTime date_systemeField;
        
        private string identifiant_systemeField;
        
        private string identifiant_demandeField;
        
        /// <remarks/>
        public System.DateTime date_systeme {
            get {
                return this.date_systemeField;
            }
            set {
                this.date_systemeField = value;
            }
        }
        
        /// <remarks/>
        public string identifiant_systeme {
            get {
                return this.identifiant_systemeField;
            }
            set {
                this.identifiant_systemeField = value;
            }
        }
        
        /// <remarks/>
        public string identifiant_demande {
            get {
                return this.identifiant_demandeField;
            }
            set {
                this.identifiant_demandeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class messageDemandeInitiale {
        
        private enteteDemande entete_demandeField;
        
        private qualificationDemande qualification_demandeField;
        
        private titulaire titulaireField;
        
        /// <remarks/>
        public enteteDemande entete_demande {
            get {
                return this.entete_demandeField;
            }
            set {
                this.entete_demandeField = value;
            }
        }
        
        /// <remarks/>
        public qualificationDemande qualification_demande {
            get {
                return this.qualification_demandeField;
            }
            set {
                this.qualification_demandeField = value;
            }
        }
        
        /// <remarks/>
        public titulaire titulaire {
            get {
                return this.titulaireField;
            }
            set {
                this.titulaireField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class enteteReponse {
        
        private System.DateTime date_systemeField;
        
        private string identifiant_systemeField;
        
        private string libelle_systemeField;
        
        private string identifiant_reponseField;
        
        private string contexte_reponseField;
        
        private string version_formatField;
        
        /// <remarks/>
        public System.DateTime date_systeme {
            get {
                return this.date_systemeField;
            }
            set {
                this.date_systemeField = value;
            }
        }
        
        /// <remarks/>
        public string identifiant_systeme {
            get {
                return this.identifiant_systemeField;
            }
            set {
                this.identifiant_systemeField = value;
            }
        }
        
        /// <remarks/>
        public string libelle_systeme {
            get {
                return this.libelle_systemeField;
            }
            set {
                this.libelle_systemeField = value;
            }
        }
        
        /// <remarks/>
        public string identifiant_reponse {
            get {
                return this.identifiant_reponseField;
            }
            set {
                this.identifiant_reponseField = value;
            }
        }
        
        /// <remarks/>
        public string contexte_reponse {
            get {
                return this.contexte_reponseField;
            }
            set {
                this.contexte_reponseField = value;
            }
        }
        
        /// <remarks/>
        public string version_format {
            get {
                return this.version_formatField;
            }
            set {
                this.version_formatField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class extraction_message_reponse_negativeContenu_reponse {
        
        private editeur editeurField;
        
        private officier officierField;
        
        private extraction_message_reponse_negativeContenu_reponseQualification_reponse qualification_reponseField;
        
        /// <remarks/>
        public editeur editeur {
            get {
                return this.editeurField;
            }
            set {
                this.editeurField = value;
            }
        }
        
        /// <remarks/>
        public officier officier {
            get {
                return this.officierField;
            }
            set {
                this.officierField = value;
            }
        }
        
        /// <remarks/>
        public extraction_message_reponse_negativeContenu_reponseQualification_reponse qualification_reponse {
            get {
                return this.qualification_reponseField;
            }
            set {
                this.qualification_reponseField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://xml.ants.interieur.gouv.fr/schema", IsNullable=false)]
    public partial class editeur {
        
        private string codeField;
        
        private string versionField;
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://xml.ants.interieur.gouv.fr/schema", IsNullable=false)]
    public partial class officier {
        
        private string identifiant_officierField;
        
        private string qualiteField;
        
        private string nomField;
        
        private string telephoneField;
        
        private string mailField;
        
        private officierCollectivite collectiviteField;
        
        /// <remarks/>
        public string identifiant_officier {
            get {
                return this.identifiant_officierField;
            }
            set {
                this.identifiant_officierField = value;
            }
        }
        
        /// <remarks/>
        public string qualite {
            get {
                return this.qualiteField;
            }
            set {
                this.qualiteField = value;
            }
        }
        
        /// <remarks/>
        public string nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
        
        /// <remarks/>
        public string telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        /// <remarks/>
        public string mail {
            get {
                return this.mailField;
            }
            set {
                this.mailField = value;
            }
        }
        
        /// <remarks/>
        public officierCollectivite collectivite {
            get {
                return this.collectiviteField;
            }
            set {
                this.collectiviteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class officierCollectivite {
        
        private string code_collectiviteField;
        
        private string libelle_collectiviteField;
        
        /// <remarks/>
        public string code_collectivite {
            get {
                return this.code_collectiviteField;
            }
            set {
                this.code_collectiviteField = value;
            }
        }
        
        /// <remarks/>
        public string libelle_collectivite {
            get {
                return this.libelle_collectiviteField;
            }
            set {
                this.libelle_collectiviteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class extraction_message_reponse_negativeContenu_reponseQualification_reponse {
        
        private typeActe type_acteField;
        
        /// <remarks/>
        public typeActe type_acte {
            get {
                return this.type_acteField;
            }
            set {
                this.type_acteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://xml.ants.interieur.gouv.fr/schema", IsNullable=false)]
    public partial class extraction_message_reponse_positive {
        
        private xmpReader xmpreaderField;
        
        private enteteReponse entete_reponseField;
        
        private messageDemandeInitiale message_demande_initialeField;
        
        private routagePlateforme routage_plateformeField;
    
        private statutReponse statut_reponseField;
        
        private extraction_message_reponse_positiveContenu_reponse contenu_reponseField;
        
        /// <remarks/>
        public xmpReader xmpreader {
            get {
                return this.xmpreaderField;
            }
            set {
                this.xmpreaderField = value;
            }
        }
        
        /// <remarks/>
        public enteteReponse entete_reponse {
            get {
                return this.entete_reponseField;
            }
            set {
                this.entete_reponseField = value;
            }
        }
        
        /// <remarks/>
        public messageDemandeInitiale message_demande_initiale {
            get {
                return this.message_demande_initialeField;
            }
            set {
                this.message_demande_initialeField = value;
            }
        }
        
        /// <remarks/>
        public routagePlateforme routage_plateforme {
            get {
                return this.routage_plateformeField;
            }
            set {
                this.routage_plateformeField = value;
            }
        }
        
        /// <remarks/>
        public statutReponse statut_reponse {
            get {
                return this.statut_reponseField;
            }
            set {
                this.statut_reponseField = value;
            }
        }
        
        /// <remarks/>
        public extraction_message_reponse_positiveContenu_reponse contenu_reponse {
            get {
                return this.contenu_reponseField;
            }
            set {
                this.contenu_reponseField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class extraction_message_reponse_positiveContenu_reponse {
        
        private editeur editeurField;
        
        private officier officierField;
        
        private extraction_message_reponse_positiveContenu_reponseQualification_reponse qualification_reponseField;
        
        private titulaire titulaireField;
        
        private extraction_message_reponse_positiveContenu_reponseMention[] mentionsField;
        
        /// <remarks/>
        public editeur editeur {
            get {
                return this.editeurField;
            }
            set {
                this.editeurField = value;
            }
        }
        
        /// <remarks/>
        public officier officier {
            get {
                return this.officierField;
            }
            set {
                this.officierField = value;
            }
        }
        
        /// <remarks/>
        public extraction_message_reponse_positiveContenu_reponseQualification_reponse qualification_reponse {
            get {
                return this.qualification_reponseField;
            }
            set {
                this.qualification_reponseField = value;
            }
        }
        
        /// <remarks/>
        public titulaire titulaire {
            get {
                return this.titulaireField;
            }
            set {
                this.titulaireField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("mention", IsNullable=false)]
        public extraction_message_reponse_positiveContenu_reponseMention[] mentions {
            get {
                return this.mentionsField;
            }
            set {
                this.mentionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class extraction_message_reponse_positiveContenu_reponseQualification_reponse {
        
        private string numero_acteField;
        
        private string annee_acteField;
        
        private typeActe type_acteField;
        
        /// <remarks/>
        public string numero_acte {
            get {
                return this.numero_acteField;
            }
            set {
                this.numero_acteField = value;
            }
        }
        
        /// <remarks/>
        public string annee_acte {
            get {
                return this.annee_acteField;
            }
            set {
                this.annee_acteField = value;
            }
        }
        
        /// <remarks/>
        public typeActe type_acte {
            get {
                return this.type_acteField;
            }
            set {
                this.type_acteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.ants.interieur.gouv.fr/schema")]
    public partial class extraction_message_reponse_positiveContenu_reponseMention {
        
        private string code_mentionField;
        
        private string libelle_mentionField;
        
        private dateNonObligatoire dateField;
        
        private string texte_mentionField;
        
        /// <remarks/>
        public string code_mention {
            get {
                return this.code_mentionField;
            }
            set {
                this.code_mentionField = value;
            }
        }
        
        /// <remarks/>
        public string libelle_mention {
            get {
                return this.libelle_mentionField;
            }
            set {
                this.libelle_mentionField = value;
            }
        }
        
        /// <remarks/>
        public dateNonObligatoire date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        public string texte_mention {
            get {
                return this.texte_mentionField;
            }
            set {
                this.texte_mentionField = value;
            }
        }
    }
}

#pragma warning restore 1591
