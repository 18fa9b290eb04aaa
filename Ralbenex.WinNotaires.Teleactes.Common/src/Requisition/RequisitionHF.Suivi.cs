using System;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common.Teleactes;
using UsagerType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager.Usager;
using VirementCDCType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.VirementCDC;

namespace Ralbenex.WinNotaires.Teleactes.Common.Requisition
{
    /// <summary>The title of the office asking (notary, clerk…).</summary>
    public partial class DemandeurType
    {
        [XmlIgnore]
        public Enum_Titre Titre { get; set; }
    }

    /// <summary>The end of the certified period: at the request, or at its processing.</summary>
    public partial class PeriodeCertificationType
    {
        [XmlElement("terme")]
        public Enum_Terme Terme { get; set; }

        /// <summary>No starting point: the certification then covers everything since the 1956 reform.</summary>
        public void SetDefaultValuePointDepart()
        {
            Point_depart = default(DateTime);
        }
    }

    /// <summary>
    /// The follow-up of a requisition as the office keeps it (its Requis record): state, dates, numbers of the
    /// initial/mother/child requisitions, transfer, the land-registry office's integration reference, and the sender
    /// (Usager) and payment (VirementCDC) blocks its flux carries.
    /// </summary>
    public partial class RequisitionHF
    {
        private UsagerType _usager;
        private VirementCDCType _virementCDC;

        [XmlIgnore]
        public UsagerType Usager
        {
            get { return _usager ?? (_usager = new UsagerType()); }
            set { _usager = value; }
        }

        [XmlIgnore]
        public VirementCDCType VirementCDC
        {
            get { return _virementCDC ?? (_virementCDC = new VirementCDCType()); }
            set { _virementCDC = value; }
        }

        /// <summary>The requisition covers lots of a co-ownership (general record, "fg").</summary>
        [XmlElement("fg")] public bool FicheGenerale { get; set; }
        [XmlElement("reference")] public string ReferenceRequisition { get; set; } = string.Empty;
        /// <summary>The reference of the land-file request (ANF) whose returned PDF files start with it.</summary>
        [XmlElement("reference-demande-anf")] public string ReferenceDemandeAnf { get; set; } = string.Empty;
        [XmlElement("version")] public VersionProjet VersionCH { get; set; } = VersionProjet.Version2009;

        [XmlIgnore] public EtatRequis Etat { get; set; } = EtatRequis.EnCoursDePreparation;
        [XmlIgnore] public bool IsNew { get; set; } = true;
        [XmlIgnore] public bool ActeSigné { get; set; }
        [XmlIgnore] public bool HideInSuivi { get; set; }
        [XmlIgnore] public bool IsSurFormalite { get; set; }
        [XmlIgnore] public bool IsEligibleANF { get; set; }
        [XmlIgnore] public string InitialesUtilisateur { get; set; } = string.Empty;
        [XmlIgnore] public string Erreur { get; set; } = string.Empty;
        [XmlIgnore] public string ErreurLong { get; set; } = string.Empty;

        /// <summary>The name of the land-registry office (SPF) the requisition goes to, empty when the code is unknown.</summary>
        [XmlIgnore] public string LibelleSages
        {
            get
            {
                var sages = string.IsNullOrEmpty(CodeSages) ? null : ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(CodeSages);
                return sages == null ? string.Empty : sages.Nom;
            }
        }

        /// <summary>The office that sends the requisition (the sender block's name).</summary>
        [XmlIgnore] public string OfficeEmetteur { get { return Usager.Nom; } }

        /// <summary>The number of properties the requisition names.</summary>
        public int GetNBBiens() { return ImmeubleCollection.Count; }

        /// <summary>Properties beyond the first one the requisition names.</summary>
        public int GetNbImmSup() { return Math.Max(0, ImmeubleCollection.Count - 1); }

        /// <summary>Persons beyond the first one the requisition names.</summary>
        public int GetNbPersonnesSup() { return Math.Max(0, PersonneCollection.Count - 1); }

        /// <summary>
        /// The part of the requisition's cost (Cout.Total, the amount it is sent with) that falls to its properties: the
        /// total shared evenly between everything it names (the tree holds no tariff of its own for the office's history).
        /// </summary>
        public double GetCoutBiens() { return CoutParElement() * ImmeubleCollection.Count; }

        /// <summary>The part of the cost that falls to the persons beyond the first (same sharing as GetCoutBiens).</summary>
        public double GetCoutPers() { return CoutParElement() * GetNbPersonnesSup(); }

        private double CoutParElement()
        {
            int elements = ImmeubleCollection.Count + PersonneCollection.Count;
            return elements == 0 ? 0d : Math.Round(Cout.Total / elements, 2);
        }

        [XmlIgnore] public DateTime DateMajFichier { get; set; }
        [XmlIgnore] public DateTime DateDemandeVirement { get; set; }
        [XmlIgnore] public DateTime DateReceptionAOP { get; set; }
        [XmlIgnore] public DateTime DateRéceptionAON { get; set; }
        [XmlIgnore] public DateTime DateEnvoi { get; set; }
        [XmlIgnore] public DateTime DateSignature { get; set; }
        /// <summary>The signed flux (kept, as Base64 of its UTF-8 bytes, in the stored XML until it is sent).</summary>
        [XmlElement("flux-signe")] public string Base64FluxSigne { get; set; }
        [XmlIgnore] public string FluxSigne
        {
            get { return string.IsNullOrEmpty(Base64FluxSigne) ? string.Empty : System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Base64FluxSigne)); }
            set { Base64FluxSigne = string.IsNullOrEmpty(value) ? null : Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value)); }
        }
        [XmlIgnore] public DateTime DateIntegrationFIDJI { get; set; }
        [XmlIgnore] public DateTime DateAcceptation { get; set; }
        [XmlIgnore] public DateTime DateRenouvellementRéquisition { get; set; }
        [XmlIgnore] public DateTime DateReponseDifferee { get; set; }

        [XmlIgnore] public int NumeroDeRéquisitionInitiale { get; set; }
        [XmlIgnore] public int NumeroDeRéquisitionMère { get; set; }
        [XmlIgnore] public int NumeroDeRéquisitionFille { get; set; }
        [XmlIgnore] public int NumeroDeVirement { get; set; }
        [XmlIgnore] public int NumeroAction { get; set; }
        [XmlIgnore] public decimal NumeroDepot { get; set; }
        [XmlIgnore] public decimal NumeroInscription { get; set; }

        [XmlIgnore] public string IntegrationAnneeReference { get; set; } = string.Empty;
        [XmlIgnore] public string IntegrationNumeroReference { get; set; } = string.Empty;
        [XmlIgnore] public string IntegrationReferenceCode { get; set; } = string.Empty;
        [XmlIgnore] public string IntegrationReferenceKey { get; set; } = string.Empty;
    }
}
