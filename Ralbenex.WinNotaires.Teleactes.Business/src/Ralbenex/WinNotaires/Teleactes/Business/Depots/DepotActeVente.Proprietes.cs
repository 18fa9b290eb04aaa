/*
 * Exposes the DEPOT row (_depotBDD) and the DOCAACT row (_docaactBDD), which the other parts of
 * the class hold, as change-notifying properties. Number, document, file, deed, title and
 * creation-date setters write both rows so they stay in step; the getters read only DEPOT. Several
 * values are cached in shared fields: office label and record, transfer controller, validity.
 * Changing CodeSages or NumeroVirement clears the matching cache. The signed XML texts are stored
 * as UTF-8 base 64: the Base64* properties carry the stored form and the clear-text properties
 * convert on each access.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using UsagerType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager.Usager;
using VirementCDCType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.VirementCDC;
using ExoCsiType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.ExoCsi;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    /// <summary>
    /// The follow-up part of a sale-deed filing (its DEPOT record and the DOCAACT entry of its document), the filing's
    /// pieces (formality, registrations, capital-gains declarations) and the signed XML kept in base 64, as the other
    /// partial files and the Télé@ctes interfaces read them. Written after RadiationHypothequaire's counterpart.
    /// </summary>
    public partial class DepotActeVente
    {
        /// <summary>
        /// Kept only on the object, not in the DEPOT row, so it is lost when the filing is reloaded
        /// from the database.
        /// </summary>
        private bool _isRetourPapier;

        #region Record (DEPOT / DOCAACT)
        /// <summary>
        /// Like most setters below, this one compares first and raises NotifyPropertyChanged only
        /// when the value really changes.
        /// </summary>
        public decimal Numero { get { return _depotBDD.Numero; } set { if (_depotBDD.Numero != value) { _depotBDD.Numero = value; NotifyPropertyChanged("Numero"); } } }

        public decimal NumeroDocument
        {
            get { return _depotBDD.NumeroDocument; }
            set
            {
                // Mirrors the document number into DOCAACT without a notification of its own. The
                // getter reads only DEPOT, so a DOCAACT number changed elsewhere is not seen here.
                if (_docaactBDD.Num != value) _docaactBDD.Num = value;
                if (_depotBDD.NumeroDocument != value) { _depotBDD.NumeroDocument = value; NotifyPropertyChanged("NumeroDocument"); }
            }
        }

        public decimal NumeroDossier
        {
            get { return _depotBDD.NumeroDossier; }
            set
            {
                if (_docaactBDD.DosNum != value) _docaactBDD.DosNum = value;
                if (_depotBDD.NumeroDossier != value) { _depotBDD.NumeroDossier = value; NotifyPropertyChanged("NumeroDossier"); }
            }
        }

        public decimal NumeroActe
        {
            get { return _depotBDD.NumeroActe; }
            set
            {
                if (_docaactBDD.ActNum != value) _docaactBDD.ActNum = value;
                if (_depotBDD.NumeroActe != value) { _depotBDD.NumeroActe = value; NotifyPropertyChanged("NumeroActe"); }
            }
        }

        /// <summary>The filing this one completes or is attached to (0: none).</summary>
        public decimal NumeroMere { get { return _depotBDD.Mernum; } set { if (_depotBDD.Mernum != value) { _depotBDD.Mernum = value; NotifyPropertyChanged("NumeroMere"); } } }

        public string Titre
        {
            get { return _depotBDD.Titre; }
            set
            {
                // Truncation happens before both comparisons. A 42-character title is stored as
                // its first 30 characters in both rows, and setting the same long title again
                // raises no notification. Null passes through unchanged.
                if (value != null && value.Length > 30) value = value.Substring(0, 30);
                if (_docaactBDD.Titre != value) _docaactBDD.Titre = value;
                if (_depotBDD.Titre != value) { _depotBDD.Titre = value; NotifyPropertyChanged("Titre"); }
            }
        }

        public TypeDepot TypeDeDepot { get { return _depotBDD.TypeDeDepot; } set { if (_depotBDD.TypeDeDepot != value) { _depotBDD.TypeDeDepot = value; NotifyPropertyChanged("TypeDeDepot"); } } }
        /// <summary>
        /// The comparison uses the typed EtatDepot, but the write goes to the integer Etat column
        /// through a cast, so the getter depends on the row deriving EtatDepot from Etat.
        /// </summary>
        public EtatDepot Etat { get { return _depotBDD.EtatDepot; } set { if (_depotBDD.EtatDepot != value) { _depotBDD.Etat = (int)value; NotifyPropertyChanged("Etat"); } } }
        public bool HideInSuivi { get { return _depotBDD.HideInSuivi; } set { if (_depotBDD.HideInSuivi != value) { _depotBDD.HideInSuivi = value; NotifyPropertyChanged("HideInSuivi"); } } }
        /// <summary>Set to true, the filing's DEPOT row becomes a fresh unsaved copy of itself (saved as a new row).</summary>
        [XmlIgnore] public bool IsNew
        {
            get { return _depotBDD.IsNew(); }
            // Setting false does nothing, and so does setting true on an already new row.
            // Otherwise a copy of the row replaces _depotBDD, so the next save inserts a row.
            // DOCAACT is not copied and no notification is raised.
            set { if (value && !_depotBDD.IsNew()) { var row = new ZalsaRen.WinNotaires.Business.Depot(); row.CopyFrom(_depotBDD); _depotBDD = row; } }
        }

        /// <summary>Every state after preparation counts as locked: the filing's cost and M1 dates are no longer recomputed or checked.</summary>
        [XmlIgnore] public bool IsLocked { get { return Etat > EtatDepot.EnCoursDePreparation; } }

        /// <summary>The deed's properties lie in more than one land-registry office (SPF).</summary>
        [XmlIgnore] public bool IsMultiSPF
        {
            get
            {
                // Case-insensitive, so the codes "ab" and "AB" count as one office. Properties
                // with no Immeuble or with an empty office code are ignored, so two properties
                // with the same code give a count of 1 and false.
                var offices = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (var immeubleActe in ImmeubleActeCollection)
                {
                    string code = immeubleActe.Immeuble == null ? null : immeubleActe.Immeuble.VolumeCollection.GetCodeSages();
                    if (!string.IsNullOrEmpty(code)) offices.Add(code);
                }
                return offices.Count > 1;
            }
        }

        /// <summary>
        /// With properties in several offices: this filing's office is competent for a duty row when one of the filing's
        /// parcels lies in the row's commune and belongs to this office (a parcel naming no office counts for it).
        /// </summary>
        public bool SPFisCompetent(ICalculDroit calcul)
        {
            // A null duty row is never competent.
            if (calcul == null) return false;
            foreach (var immeubleActe in ImmeubleActeCollection)
            {
                // Scans every parcel of every volume and returns on the first one matching the
                // row's commune and department. A parcel with an empty CodeSages matches whatever
                // this filing's office is.
                if (immeubleActe.Immeuble == null) continue;
                foreach (var volume in immeubleActe.Immeuble.VolumeCollection)
                    foreach (var parcelle in volume.CadastreCollection)
                        if (string.Equals(parcelle.Code_commune, calcul.CodeCommune, StringComparison.OrdinalIgnoreCase)
                            && string.Equals(parcelle.Code_departement, calcul.CodeDepartement, StringComparison.OrdinalIgnoreCase)
                            && (string.IsNullOrEmpty(parcelle.CodeSages) || string.Equals(parcelle.CodeSages, CodeSages, StringComparison.OrdinalIgnoreCase)))
                            return true;
            }
            return false;
        }

        /// <summary>
        /// With properties in several offices: this filing's office is competent for another published operation when one
        /// of the operation's properties (DESAACT number, the first part of the property's Identifiant "n°A…") is a property
        /// of this filing in this office.
        /// </summary>
        public bool SPFisCompetent(Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies.AopAct operation)
        {
            if (operation == null) return false;
            // The set of property ids of the operation, looked up once per property of this
            // filing.
            var biens = new System.Collections.Generic.HashSet<decimal>(System.Linq.Enumerable.Select(operation.Immeubles, b => b.Id));
            foreach (var immeubleActe in ImmeubleActeCollection)
            {
                if (immeubleActe.Immeuble == null || string.IsNullOrEmpty(immeubleActe.Immeuble.Identifiant)) continue;
                decimal numero;
                // Keeps the text before the first 'A': "12A3" gives "12", then 12. An identifier
                // with no 'A' is parsed whole, and a non-numeric prefix fails TryParse so that
                // property is skipped.
                string prefixe = immeubleActe.Immeuble.Identifiant.Split('A')[0];
                // The id must belong to the operation and the property's office must equal this
                // filing's CodeSages, compared case-insensitively.
                if (decimal.TryParse(prefixe, out numero) && biens.Contains(numero)
                    && string.Equals(immeubleActe.Immeuble.VolumeCollection.GetCodeSages(), CodeSages, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>The deed's bible suffix (ACTES.ACT_SUFB: SUC, LIC, SER… markers), empty when the deed is not found.</summary>
        [XmlIgnore] public string SufBible { get { var acte = NumeroActe > 0 ? Acte.GetActe(NumeroActe) : null; return acte == null ? string.Empty : (acte.Sufb ?? string.Empty); } }

        /// <summary>The deed's description (ACTES.ACT_DESC), empty when the deed is not found.</summary>
        [XmlIgnore] public string ActeDesc { get { var acte = NumeroActe > 0 ? Acte.GetActe(NumeroActe) : null; return acte == null ? string.Empty : (acte.Desc ?? string.Empty); } }

        public DateTime DateCreation
        {
            get { return _depotBDD.DateCreation; }
            set
            {
                // The creation date is mirrored into the DOCAACT date, like the numbers above.
                if (_docaactBDD.Date != value) _docaactBDD.Date = value;
                if (_depotBDD.DateCreation != value) { _depotBDD.DateCreation = value; NotifyPropertyChanged("DateCreation"); }
            }
        }

        public DateTime DateSignature { get { return _depotBDD.DateSignatureFlux; } set { if (_depotBDD.DateSignatureFlux != value) { _depotBDD.DateSignatureFlux = value; NotifyPropertyChanged("DateSignature"); } } }
        public DateTime DateEnvoi { get { return _depotBDD.DateEnvoiFlux; } set { if (_depotBDD.DateEnvoiFlux != value) { _depotBDD.DateEnvoiFlux = value; NotifyPropertyChanged("DateEnvoi"); } } }
        public DateTime DateDemandeVirement { get { return _depotBDD.DateDemandeVirement; } set { if (_depotBDD.DateDemandeVirement != value) { _depotBDD.DateDemandeVirement = value; NotifyPropertyChanged("DateDemandeVirement"); } } }
        public DateTime DateReceptionAOP { get { return _depotBDD.DateAOPositif; } set { if (_depotBDD.DateAOPositif != value) { _depotBDD.DateAOPositif = value; NotifyPropertyChanged("DateReceptionAOP"); } } }
        public DateTime DateRefusAOP { get { return _depotBDD.DateRefus; } set { if (_depotBDD.DateRefus != value) { _depotBDD.DateRefus = value; NotifyPropertyChanged("DateRefusAOP"); } } }
        public DateTime DateIntegrationFIDJI { get { return _depotBDD.DateInt; } set { if (_depotBDD.DateInt != value) { _depotBDD.DateInt = value; NotifyPropertyChanged("DateIntegrationFIDJI"); } } }
        public DateTime DateAcceptation { get { return _depotBDD.DateAccept; } set { if (_depotBDD.DateAccept != value) { _depotBDD.DateAccept = value; NotifyPropertyChanged("DateAcceptation"); } } }
        public DateTime DateCloture { get { return _depotBDD.DateCloture; } set { if (_depotBDD.DateCloture != value) { _depotBDD.DateCloture = value; NotifyPropertyChanged("DateCloture"); } } }
        /// <summary>
        /// Filtering by CGI article uses the flux signing date, read from DateSignatureFlux.
        /// </summary>
        [XmlIgnore] public DateTime DateFiltreArtcgi { get { return DateSignature; } }

        public decimal NumeroOrdre { get { return _depotBDD.NumeroOrdre; } set { if (_depotBDD.NumeroOrdre != value) { _depotBDD.NumeroOrdre = value; NotifyPropertyChanged("NumeroOrdre"); } } }
        /// <summary>
        /// Erreur and ErreurLong write straight through, with no change check and no notification.
        /// </summary>
        public string Erreur { get { return _depotBDD.Error; } set { _depotBDD.Error = value; } }
        public string ErreurLong { get { return _depotBDD.ErrorLong; } set { _depotBDD.ErrorLong = value; } }
        public string CodeSagesPublication { get { return _depotBDD.CodeSagesPublication; } set { if (_depotBDD.CodeSagesPublication != value) { _depotBDD.CodeSagesPublication = value; NotifyPropertyChanged("CodeSagesPublication"); } } }

        public string IntegrationAnneeReference
        {
            // Zero is shown as an empty string. The setter maps empty or non-numeric text back to
            // 0, so "" and 0 round-trip. It parses with the current culture and notifies even when
            // the value is unchanged.
            get { return _depotBDD.IntegrationAnneeReference == 0 ? string.Empty : _depotBDD.IntegrationAnneeReference.ToString(); }
            set { decimal d; _depotBDD.IntegrationAnneeReference = decimal.TryParse(value, out d) ? d : 0m; NotifyPropertyChanged("IntegrationAnneeReference"); }
        }

        public string IntegrationNumeroReference
        {
            // Same zero and empty-text mapping as the reference year: "abc" is stored as 0 and
            // then read back as "".
            get { return _depotBDD.IntegrationNumeroReference == 0 ? string.Empty : _depotBDD.IntegrationNumeroReference.ToString(); }
            set { decimal d; _depotBDD.IntegrationNumeroReference = decimal.TryParse(value, out d) ? d : 0m; NotifyPropertyChanged("IntegrationNumeroReference"); }
        }

        /// <summary>
        /// These two setters always notify, with no comparison.
        /// </summary>
        public string IntegrationReferenceCode { get { return _depotBDD.IntegrationReferenceCode; } set { _depotBDD.IntegrationReferenceCode = value; NotifyPropertyChanged("IntegrationReferenceCode"); } }
        public string IntegrationReferenceKey { get { return _depotBDD.IntegrationReferenceKey; } set { _depotBDD.IntegrationReferenceKey = value; NotifyPropertyChanged("IntegrationReferenceKey"); } }

        public bool IsRetourPapier { get { return _isRetourPapier; } set { _isRetourPapier = value; } }

        /// <summary>The filing passes the attribute rules of its ruleset (computed once, until it changes).</summary>
        [XmlIgnore]
        public bool IsValid
        {
            get
            {
                // _isValid is a nullable cache. The validator is built from the attribute rules
                // for the current Ruleset and run only while the cache is null; after that, every
                // read returns the stored result.
                if (_isValid == null)
                    _isValid = ZalsaRen.Common.Validation.ValidationFactory.CreateValidatorFromAttributes(GetType(), Ruleset).Validate(this).IsValid;
                return _isValid.Value;
            }
        }
        /// <summary>
        /// Every filing of this class reports dossier type P.
        /// </summary>
        [XmlIgnore] public Code_Type_Dossier_Type CodeTypeDossier { get { return Code_Type_Dossier_Type.P; } }
        #endregion

        #region Office (SPF) and version
        public string CodeSages
        {
            get { return _depotBDD.Sages; }
            set
            {
                if (_depotBDD.Sages != value)
                {
                    _depotBDD.Sages = value;
                    // Clearing both caches makes LibelleSages look the office up again for the new
                    // code.
                    _libelleSages = null;
                    _sagesDepot = null;
                    NotifyPropertyChanged("CodeSages");
                }
            }
        }

        public string LibelleSages
        {
            get
            {
                // The lookup includes inactive offices. If none is found, the label stays null and
                // the lookup is retried on the next read; with an empty code the result is null
                // and no lookup is made.
                if (_libelleSages == null && !string.IsNullOrEmpty(_depotBDD.Sages))
                {
                    _sagesDepot = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(_depotBDD.Sages);
                    if (_sagesDepot != null) _libelleSages = _sagesDepot.Nom;
                }
                return _libelleSages;
            }
            // Writes are discarded; the label comes only from the office code.
            set { }
        }

        public bool IsSPFToujoursActif()
        {
            // False when there is no DEPOT row.
            return _depotBDD != null && _depotBDD.IsSPFToujoursActif();
        }

        /// <summary>The CH version is kept in the record as its number (2009...).</summary>
        public VersionProjet VersionCH
        {
            // Stored as text: "2009" reads as (VersionProjet)2009, and empty or non-numeric text
            // reads as Indeterminee. The setter writes the integer value as text and raises no
            // notification.
            get { int v; return int.TryParse(_depotBDD.Version, out v) ? (VersionProjet)v : VersionProjet.Indeterminee; }
            set { _depotBDD.Version = ((int)value).ToString(); }
        }

        [XmlIgnore] public string Ruleset { get { return _ruleset; } set { _ruleset = value; } }
        #endregion

        #region Flux blocks (action, sender, transfer)
        /// <summary>
        /// Goes through DepotActeDeVente, which creates an empty piece on first access, so the
        /// formality must already be filled for a meaningful action.
        /// </summary>
        [XmlIgnore] public ActionCHType ActionCH { get { return DepotActeDeVente.Formalite.ActionCH; } }

        public UsagerType Usager
        {
            // Lazily created, so the getter never returns null. Setting null makes the next read
            // create a fresh empty sender.
            get { return _usager ?? (_usager = new UsagerType()); }
            set { _usager = value; NotifyPropertyChanged("Usager"); }
        }

        public VirementCDCType VirementCDC
        {
            get { return _virementCDC ?? (_virementCDC = new VirementCDCType()); }
            set { _virementCDC = value; NotifyPropertyChanged("VirementCDC"); }
        }

        public decimal NumeroVirement
        {
            get { return _depotBDD.NumeroVirement; }
            // Dropping the cached controller makes Virement load the transfer matching the new
            // number.
            set { if (_depotBDD.NumeroVirement != value) { _virement = null; _depotBDD.NumeroVirement = value; NotifyPropertyChanged("NumeroVirement"); } }
        }

        [XmlIgnore]
        public VirementControleur Virement
        {
            get
            {
                // Loads only for a positive number and caches the result; with no number, Virement
                // is null.
                if (_virement == null && NumeroVirement > 0)
                    _virement = VirementControleur.GetVirement((int)NumeroVirement);
                return _virement;
            }
        }

        public bool HasVirement() { return NumeroVirement > 0; }

        /// <summary>A transfer can be asked for a saved filing in preparation that has none yet and passes its rules.</summary>
        public bool CanPerformVirement()
        {
            // All four must hold. An unsaved filing (Numero 0) or one already holding a transfer
            // number cannot ask for a transfer, and IsValid uses its cached result.
            return Etat == EtatDepot.EnCoursDePreparation && Numero > 0 && IsValid && NumeroVirement <= 0;
        }

        public bool CanCancelVirement()
        {
            // Cancelling is possible once a transfer has been asked for, or while still preparing
            // if a transfer number is already attached.
            return Etat == EtatDepot.VirementDemande || (Etat == EtatDepot.EnCoursDePreparation && NumeroVirement > 0);
        }

        /// <summary>The transfer request for the filing's cost, to the office that publishes it.</summary>
        public void PrepareNewVirement(VirementControleur virement)
        {
            virement.NumeroDocumentParent = NumeroDocument;
            virement.Virement.Code_Sages = CodeSages;
            virement.Virement.Date = DateDemandeVirement;
            virement.Virement.Libelle = Titre;
            // The amount comes from the filing's computed cost; date, office and labels come from
            // this filing's record.
            virement.Virement.Montant = CoutDuDepot.Cout;
            virement.Virement.Nom_affaire = Titre;
        }

        /// <summary>With no transfer the filing goes back to preparation; an accepted transfer marks it as asked for. Saves.</summary>
        public bool UpdateVirementState(VirementControleur virement)
        {
            _virement = virement;
            // With no transfer number or no controller, the filing falls back to preparation
            // before the second test, which then cannot pass for a missing number.
            if (NumeroVirement == 0 || virement == null)
                Etat = EtatDepot.EnCoursDePreparation;
            // For example, number 5, state in preparation and a transfer in state Envoyee: the
            // request date becomes now and the state VirementDemande. Other transfer states leave
            // the state as it is.
            if (virement != null && NumeroVirement > 0 && Etat == EtatDepot.EnCoursDePreparation
                && virement.EtatVirement == EtatVirement.Envoyee)
            {
                DateDemandeVirement = DateTime.Now;
                Etat = EtatDepot.VirementDemande;
            }
            // Every path ends with a save, and its result is the method's result.
            return Save();
        }
        #endregion

        #region Pieces of the filing
        public Ralbenex.WinNotaires.Teleactes.Common.Depot.DepotActeDeVente DepotActeDeVente
        {
            // Created empty on first read, so callers never get null.
            get { return _depotActeDeVente ?? (_depotActeDeVente = new Ralbenex.WinNotaires.Teleactes.Common.Depot.DepotActeDeVente()); }
            set { _depotActeDeVente = value; NotifyPropertyChanged("DepotActeDeVente"); }
        }

        [XmlIgnore]
        public InscriptionHypothecaireCollection Inscriptions
        {
            // Registrations, capital-gains declarations and their summary are not serialized with
            // the filing. Their setters raise no notification and their getters create empty
            // collections on demand.
            get { return _inscriptions ?? (_inscriptions = new InscriptionHypothecaireCollection()); }
            set { _inscriptions = value; }
        }

        [XmlIgnore]
        public PlusValuesImmoCollection PlusValues
        {
            get { return _plusValues ?? (_plusValues = new PlusValuesImmoCollection()); }
            set { _plusValues = value; }
        }

        [XmlIgnore]
        public SituationPviCollection SynthesePVI
        {
            get { return _synthesePVI ?? (_synthesePVI = new SituationPviCollection()); }
            set { _synthesePVI = value; }
        }

        /// <summary>Exemption from the land-registry contribution (CSI) and its reason.</summary>
        public bool IsExoCsi { get { return _isExoCSI; } set { if (_isExoCSI != value) { _isExoCSI = value; NotifyPropertyChanged("IsExoCsi"); } } }
        /// <summary>
        /// The exemption reason notifies on every set, with no comparison.
        /// </summary>
        public ExoCsiType ExoCsi { get { return _exoCsi; } set { _exoCsi = value; NotifyPropertyChanged("ExoCsi"); } }

        /// <summary>A later mention already appears in the margin of the property's title.</summary>
        public bool PresenceMentionPosterieur { get { return _presenceMentionPosterieur; } set { _presenceMentionPosterieur = value; NotifyPropertyChanged("PresenceMentionPosterieur"); } }
        #endregion

        #region Signed XML (kept in base 64)
        /// <summary>
        /// Clear-text views: each read decodes the stored base 64 again and each write re-encodes
        /// it as UTF-8. Only the Base64* forms below are serialized.
        /// </summary>
        [XmlIgnore] public string FluxSigne { get { return FromBase64(_fluxSigne); } set { _fluxSigne = ToBase64(value); } }
        [XmlIgnore] public string ActeVenteSigne { get { return FromBase64(_acteSigne); } set { _acteSigne = ToBase64(value); } }
        [XmlIgnore] public string InscriptionsSigne { get { return FromBase64(_inscriptionsSigne); } set { _inscriptionsSigne = ToBase64(value); } }
        [XmlIgnore] public string PviSigne { get { return FromBase64(_pviSigne); } set { _pviSigne = ToBase64(value); } }

        /// <summary>
        /// Null is stored as empty. The value is not checked, so text that is not valid base 64
        /// makes the matching clear-text getter throw FormatException.
        /// </summary>
        public string Base64DepotSigne { get { return _fluxSigne; } set { _fluxSigne = value ?? string.Empty; } }
        public string Base64ActeSigne { get { return _acteSigne; } set { _acteSigne = value ?? string.Empty; } }
        public string Base64InscriptionsSigne { get { return _inscriptionsSigne; } set { _inscriptionsSigne = value ?? string.Empty; } }
        public string Base64PviSigne { get { return _pviSigne; } set { _pviSigne = value ?? string.Empty; } }

        private static string FromBase64(string value)
        {
            // Null or empty gives empty. Otherwise the text is decoded as UTF-8: "w6k=" gives "é".
            return string.IsNullOrEmpty(value) ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        private static string ToBase64(string value)
        {
            // Null and empty both give empty, so an unset signed text is stored as an empty string
            // rather than null.
            return string.IsNullOrEmpty(value) ? string.Empty : Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }
        #endregion
    }
}
