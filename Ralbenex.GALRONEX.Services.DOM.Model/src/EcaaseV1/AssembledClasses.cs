namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2007/06")]
    public class DonneesSigneesCommuneType
    {
        
        private ActeMetadonneesType1 acteMetadonneesField;
        
        private DonneesSpecifiquesType metadonneesSpecifiquesField;
        
        private DocumentFormatableRestitueType corpsActeField;
        
        private AnnexesAnnexe[] annexesField;
        
        /// <remarks/>
        public ActeMetadonneesType1 ActeMetadonnees
        {
            get
            {
                return this.acteMetadonneesField;
            }
            set
            {
                this.acteMetadonneesField = value;
            }
        }
        
        /// <remarks/>
        public DonneesSpecifiquesType MetadonneesSpecifiques
        {
            get
            {
                return this.metadonneesSpecifiquesField;
            }
            set
            {
                this.metadonneesSpecifiquesField = value;
            }
        }
        
        /// <remarks/>
        public DocumentFormatableRestitueType CorpsActe
        {
            get
            {
                return this.corpsActeField;
            }
            set
            {
                this.corpsActeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Annexe", IsNullable=false)]
        public AnnexesAnnexe[] Annexes
        {
            get
            {
                return this.annexesField;
            }
            set
            {
                this.annexesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2007/06")]
    public class PreuveActeType
    {
        
        private EmetteurPreuveType1 emetteurPreuveField;
        
        private InformationsPreuveType informationsPreuveField;
        
        private TitulairePreuveType1 titulairePreuveField;
        
        private DeposantPreuveType deposantPreuveField;
        
        private PreuveActeTypeDepot depotField;
        
        private EmpreinteType empreinteField;
        
        /// <remarks/>
        public EmetteurPreuveType1 EmetteurPreuve
        {
            get
            {
                return this.emetteurPreuveField;
            }
            set
            {
                this.emetteurPreuveField = value;
            }
        }
        
        /// <remarks/>
        public InformationsPreuveType InformationsPreuve
        {
            get
            {
                return this.informationsPreuveField;
            }
            set
            {
                this.informationsPreuveField = value;
            }
        }
        
        /// <remarks/>
        public TitulairePreuveType1 TitulairePreuve
        {
            get
            {
                return this.titulairePreuveField;
            }
            set
            {
                this.titulairePreuveField = value;
            }
        }
        
        /// <remarks/>
        public DeposantPreuveType DeposantPreuve
        {
            get
            {
                return this.deposantPreuveField;
            }
            set
            {
                this.deposantPreuveField = value;
            }
        }
        
        /// <remarks/>
        public PreuveActeTypeDepot Depot
        {
            get
            {
                return this.depotField;
            }
            set
            {
                this.depotField = value;
            }
        }
        
        /// <remarks/>
        public EmpreinteType Empreinte
        {
            get
            {
                return this.empreinteField;
            }
            set
            {
                this.empreinteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2007/06")]
    public class InformationsPreuveType
    {
        
        private string objetField;
        
        private System.DateTime dateGenerationField;
        
        private string versionField;
        
        private string oidField;
        
        private System.DateTime dureeValiditeField;
        
        private bool dureeValiditeFieldSpecified;
        
        public InformationsPreuveType()
        {
            this.versionField = "0.16.0";
        }
        
        /// <remarks/>
        public string Objet
        {
            get
            {
                return this.objetField;
            }
            set
            {
                this.objetField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateGeneration
        {
            get
            {
                return this.dateGenerationField;
            }
            set
            {
                this.dateGenerationField = value;
            }
        }
        
        /// <remarks/>
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string Oid
        {
            get
            {
                return this.oidField;
            }
            set
            {
                this.oidField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DureeValidite
        {
            get
            {
                return this.dureeValiditeField;
            }
            set
            {
                this.dureeValiditeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DureeValiditeSpecified
        {
            get
            {
                return this.dureeValiditeFieldSpecified;
            }
            set
            {
                this.dureeValiditeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/parties/2007/06")]
    public enum CiviliteType
    {
        
        /// <remarks/>
        madame,
        
        /// <remarks/>
        mademoiselle,
        
        /// <remarks/>
        monsieur,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2007/06")]
    [System.Xml.Serialization.XmlRootAttribute("TracesResult", Namespace="http://ecaase.real.not/2007/06", IsNullable=false)]
    public class TracesResultType
    {
        
        private int resultNbrTotalField;
        
        private int resultNbrRetourneField;
        
        private TraceResultType[] traceResultField;
        
        /// <remarks/>
        public int ResultNbrTotal
        {
            get
            {
                return this.resultNbrTotalField;
            }
            set
            {
                this.resultNbrTotalField = value;
            }
        }
        
        /// <remarks/>
        public int ResultNbrRetourne
        {
            get
            {
                return this.resultNbrRetourneField;
            }
            set
            {
                this.resultNbrRetourneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TraceResult")]
        public TraceResultType[] TraceResult
        {
            get
            {
                return this.traceResultField;
            }
            set
            {
                this.traceResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2007/06")]
    public class TraceResultType
    {
        
        private System.DateTime dateOperationField;
        
        private FonctionType fonctionField;
        
        private bool successField;
        
        private int codeErreur1Field;
        
        private bool codeErreur1FieldSpecified;
        
        private int codeErreur2Field;
        
        private bool codeErreur2FieldSpecified;
        
        private string labelErreurField;
        
        private string crpcenField;
        
        private string noChronoField;
        
        private string idCollaborateurField;
        
        /// <remarks/>
        public System.DateTime DateOperation
        {
            get
            {
                return this.dateOperationField;
            }
            set
            {
                this.dateOperationField = value;
            }
        }
        
        /// <remarks/>
        public FonctionType Fonction
        {
            get
            {
                return this.fonctionField;
            }
            set
            {
                this.fonctionField = value;
            }
        }
        
        /// <remarks/>
        public bool Success
        {
            get
            {
                return this.successField;
            }
            set
            {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public int codeErreur1
        {
            get
            {
                return this.codeErreur1Field;
            }
            set
            {
                this.codeErreur1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeErreur1Specified
        {
            get
            {
                return this.codeErreur1FieldSpecified;
            }
            set
            {
                this.codeErreur1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int codeErreur2
        {
            get
            {
                return this.codeErreur2Field;
            }
            set
            {
                this.codeErreur2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeErreur2Specified
        {
            get
            {
                return this.codeErreur2FieldSpecified;
            }
            set
            {
                this.codeErreur2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LabelErreur
        {
            get
            {
                return this.labelErreurField;
            }
            set
            {
                this.labelErreurField = value;
            }
        }
        
        /// <remarks/>
        public string Crpcen
        {
            get
            {
                return this.crpcenField;
            }
            set
            {
                this.crpcenField = value;
            }
        }
        
        /// <remarks/>
        public string NoChrono
        {
            get
            {
                return this.noChronoField;
            }
            set
            {
                this.noChronoField = value;
            }
        }
        
        /// <remarks/>
        public string IdCollaborateur
        {
            get
            {
                return this.idCollaborateurField;
            }
            set
            {
                this.idCollaborateurField = value;
            }
        }
    }
}
