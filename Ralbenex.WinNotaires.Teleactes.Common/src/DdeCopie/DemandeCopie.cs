/*
 * Models a copy request as XmlSerializer maps it to demande-copie. Its numbers are written as
 * attributes, and the SAGES code, title, document, CH action, version, state, signed flux and
 * creation date as elements. Everything marked XmlIgnore, including workflow dates, errors, sender
 * and payment blocks and integration references, never reaches the XML and is back at its default
 * after a read. Setting CodeSages, Titre or Document goes through NotifyPropertyChanged, which
 * marks the request dirty and raises PropertyChanged; other setters do neither.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Common.Teleactes;
using UsagerType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager.Usager;
using VirementCDCType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.VirementCDC;

namespace Ralbenex.WinNotaires.Teleactes.Common.DdeCopie
{
    /// <summary>A copy request as read back from its stored XML.</summary>
    public interface IDemandeCopie
    {
        /// <summary>
        /// Only the number and the document are exposed to code that reads a request back.
        /// </summary>
        int Numero { get; set; }
        DocumentType Document { get; set; }
    }

    /// <summary>
    /// A request for a copy of a published document (deed, slip) to the land-registry office: the document asked
    /// for and its reference, the request's WinNot numbers, its state and dates, and the sender and payment blocks
    /// of its flux. Stored as XML in the file's archive, with its state in the DemCopie table.
    /// </summary>
    [Serializable, XmlRoot(ElementName = "demande-copie", IsNullable = false)]
    public class DemandeCopie : IDemandeCopie, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the nested blocks, null until first read or assigned.
        /// </summary>
        private DocumentType _document;
        private ActionCHType _actionCh;
        private UsagerType _usager;
        private VirementCDCType _virementCDC;
        /// <summary>
        /// These two start empty rather than null, so the change checks in their setters compare
        /// against a string.
        /// </summary>
        private string _codeSages = string.Empty;
        private string _titre = string.Empty;

        /// <summary>
        /// Keeps subscribers out of binary serialization of the Serializable request.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public DemandeCopie()
        {
            // Today's date, at midnight. XmlSerializer also calls this constructor when reading
            // and then overwrites the date with the stored date-creation when that element is
            // present.
            DateCreation = DateTime.Today;
        }

        protected void NotifyPropertyChanged(string name)
        {
            // Each notified change sets IsDirty, even when no handler is attached.
            IsDirty = true;
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        [XmlIgnore] public bool IsDirty { get; set; }
        /// <summary>
        /// IsNew is not in the XML, so a request freshly read back by XmlSerializer also starts
        /// with IsNew true.
        /// </summary>
        [XmlIgnore] public bool IsNew { get; set; } = true;
        [XmlIgnore] public bool HideInSuivi { get; set; }

        [XmlAttribute("numero")] public int Numero { get; set; }
        [XmlAttribute("numero-dossier")] public int NumeroDossier { get; set; }
        [XmlAttribute("numero-acte")] public int NumeroActe { get; set; }
        [XmlAttribute("numero-document")] public int NumeroDocument { get; set; }

        [XmlElement("code-sages")]
        public string CodeSages
        {
            get { return _codeSages; }
            // Only a real change notifies: assigning the same string leaves IsDirty as it was.
            set { if (_codeSages != value) { _codeSages = value; NotifyPropertyChanged("CodeSages"); } }
        }

        [XmlElement("titre")]
        public string Titre
        {
            get { return _titre; }
            set { if (_titre != value) { _titre = value; NotifyPropertyChanged("Titre"); } }
        }

        [XmlElement("document")]
        public DocumentType Document
        {
            get { return _document ?? (_document = new DocumentType()); }
            // Unlike CodeSages and Titre, Document notifies on every assignment, even of the same
            // instance or of null.
            set { _document = value; NotifyPropertyChanged("Document"); }
        }

        [XmlElement("action-ch")]
        public ActionCHType Action_ch
        {
            get { return _actionCh ?? (_actionCh = new ActionCHType()); }
            // The setters of Action_ch, Usager and VirementCDC do not notify, so replacing these
            // blocks does not set IsDirty.
            set { _actionCh = value; }
        }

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

        /// <summary>
        /// A new request defaults to the 2009 version and to the preparation state.
        /// </summary>
        [XmlElement("version")] public VersionProjet VersionCH { get; set; } = VersionProjet.Version2009;
        [XmlElement("etat")] public EtatDemCopie Etat { get; set; } = EtatDemCopie.EnCoursDePreparation;
        [XmlElement("acte-signe")] public bool ActeSigné { get; set; }
        [XmlElement("reference")] public string ReferenceDemandeCopie { get; set; } = string.Empty;
        [XmlElement("initiales")] public string InitialesUtilisateur { get; set; } = string.Empty;

        [XmlElement("date-creation")] public DateTime DateCreation { get; set; }
        [XmlIgnore] public DateTime DateDemandeVirement { get; set; }
        [XmlIgnore] public DateTime DateReceptionAOP { get; set; }
        [XmlIgnore] public DateTime DateRéceptionAON { get; set; }
        [XmlIgnore] public DateTime DateEnvoi { get; set; }
        [XmlIgnore] public DateTime DateSignature { get; set; }
        /// <summary>The signed flux (kept, as Base64 of its UTF-8 bytes, in the stored XML until it is sent).</summary>
        [XmlElement("flux-signe")] public string Base64FluxSigne { get; set; }
        [XmlIgnore] public string FluxSigne
        {
            // Decodes the Base64 back to text. For example, "<a/>" is stored as "PGEvPg==" and
            // read back as "<a/>"; a stored value that is not valid Base64 throws FormatException
            // here.
            get { return string.IsNullOrEmpty(Base64FluxSigne) ? string.Empty : System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Base64FluxSigne)); }
            // An empty or null flux sets Base64FluxSigne to null, which XmlSerializer omits, so
            // flux-signe disappears from the XML.
            set { Base64FluxSigne = string.IsNullOrEmpty(value) ? null : Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value)); }
        }
        [XmlIgnore] public DateTime DateIntegrationFIDJI { get; set; }
        [XmlIgnore] public DateTime DateAcceptation { get; set; }
        [XmlIgnore] public DateTime DateRenouvellementRéquisition { get; set; }

        [XmlIgnore] public string Erreur { get; set; } = string.Empty;
        [XmlIgnore] public string ErreurLong { get; set; } = string.Empty;

        /// <summary>
        /// These numbers are XmlIgnore like the workflow dates, so they are 0 in a request read
        /// back from XML.
        /// </summary>
        [XmlIgnore] public int NumeroDeDemandeInitiale { get; set; }
        [XmlIgnore] public int NumeroDeDemandeMère { get; set; }
        [XmlIgnore] public int NumeroDeDemandeFille { get; set; }
        [XmlIgnore] public decimal NumeroDeVirement { get; set; }
        [XmlIgnore] public decimal NumeroDepot { get; set; }
        [XmlIgnore] public decimal NumeroInscription { get; set; }

        /// <summary>The land-registry office's integration reference (year, number, code, key) once the request is taken in.</summary>
        [XmlIgnore] public string IntegrationAnneeReference { get; set; } = string.Empty;
        /// <summary>
        /// Kept as strings, empty until set; none of the four is written to the XML.
        /// </summary>
        [XmlIgnore] public string IntegrationNumeroReference { get; set; } = string.Empty;
        [XmlIgnore] public string IntegrationReferenceCode { get; set; } = string.Empty;
        [XmlIgnore] public string IntegrationReferenceKey { get; set; } = string.Empty;
    }
}
