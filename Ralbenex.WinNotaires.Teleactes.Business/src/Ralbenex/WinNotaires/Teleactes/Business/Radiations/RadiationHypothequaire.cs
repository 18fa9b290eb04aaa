/*
 * Persists a hypothecary radiation and moves it through its processing states. Most properties
 * proxy a Radiat row and raise change notifications, and several also copy their value into a
 * DocaAct row. Properties without XmlIgnore travel in the XML document that Save serializes and
 * LoadFromRadiat reads back. A radiation is built from an acte by Create or CreateByDataMap, or
 * reloaded through Load, LoadFromDocNum or LoadFromRadiat. Etat drives the Can* gates and the
 * ordered steps: SignerBaliseNotaire moves AutresOperations to BaliseRadiationSignee, SignerFlux
 * moves that to FluxCompletSigne, and EnvoyerRadiation then marks it sent, each first checking
 * that the SPF still exists.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Ralbenex.Common.Data;
using Ralbenex.Common.DataAccess;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Data.SignatureHelper;
using Ralbenex.WinNotaires.Teleactes.Business.BI;
using Ralbenex.WinNotaires.Teleactes.Business.BI.DossierInfo;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using static ZalsaRen.Common.Validation.Validators.RangeValidator;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using static ZalsaRen.WinNotaires.Common.Constantes;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.WinNotaires;
using ZalsaRen.WinNotaires.Planete.Services;
using ZalsaRen.WinNotaires.Signature;
using ZalsaRen.WinNotaires.SignatureOT;

namespace Ralbenex.WinNotaires.Teleactes.Business.Radiations
{
    [HasSelfValidation]
    public partial class RadiationHypothequaire
        : Radiation
        , ITeleactable
        , ISimpleTeleactable
        , ICodeSagesContainer
        , IVirementContainer
        , ICloneable<ITeleactable>
        , ISignable
        , IGestionSpf
        , IControleSpf
    {
        #region private attributes

        /// <summary>
        /// Title and CodeSages patterns, one per ruleset; the 2009 pattern also accepts ~, +, % and
        /// €, and MessageCommentaire2009 lists those extra characters.
        /// </summary>
        private const string RegexCommentaire2007 = "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*";
        private const string RegexCommentaire2008 = "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$";
        private const string RegexCommentaire2009 = "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$";
        private const string MessageCommentaire = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ";
        private const string MessageCommentaire2009 = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€";

        /// <summary>
        /// Database row behind most properties. The constructor creates a new one, and
        /// LoadFromRadiat replaces it with the stored row after deserialization.
        /// </summary>
        private Radiat _radiatBDD;
        /// <summary>
        /// Document row whose number, date, title, acte and dossier are copied from _radiatBDD by
        /// the matching setters and again by Save.
        /// </summary>
        private DocaAct _docaactBDD;
        /// <summary>
        /// Starts as Ruleset2009 and is replaced by UpdateRuleset; the property carries XmlIgnore,
        /// so a loaded radiation gets its value from the UpdateRuleset call in LoadFromRadiat.
        /// </summary>
        private string _ruleset = "Ruleset2009";
        /// <summary>
        /// Cache for the Virement property, dropped whenever NumeroVirement changes so the next
        /// read reloads it.
        /// </summary>
        private VirementControleur _virement;
        private VirementCDC _virementCDC;
        private Usager _usager;
        /// <summary>
        /// Cached SPF name, reset to null by the CodeSages setter and refilled on demand by
        /// LibelleSages.
        /// </summary>
        private string _libelleSages;
        private bool _isRetourPapier;
        private ReferenceIntegrationCollection _referencesIntegration;
        /// <summary>
        /// Set only by LibelleSages when its lookup succeeds; EtatSagesFiche and
        /// LibelleEtatSagesFiche read it.
        /// </summary>
        private CodeSages _sagesDepot;
        /// <summary>
        /// Signed flux and signed radiation are kept as Base64 of their UTF-8 text; FluxSigne and
        /// RadiationSigne decode them, and the two Base64 properties expose the stored form to the
        /// serializer.
        /// </summary>
        private string _fluxSigne = string.Empty;
        private string _radiationSigne = string.Empty;
        private bool _type1 = true;
        private bool _type2;
        private CoutRadiation _coutRadiation;

        #endregion

        #region public methods

        /// <summary>
        /// Méthode de création d'une radiation cliente
        /// transfert du contenu de l'acte vers une radiation web3
        /// </summary>
        /// <param name="numeroActe">numéro d'acte</param>
        /// <returns>Radiation prête à la saisie</returns>
        public static RadiationHypothequaire Create(decimal numeroActe)
        {
            // Reads the acte's Word 2003 XML, throwing when the acte is missing or not yet
            // drafted, parses it, and hands the parser's data map and XML to CreateByDataMap.
            var acte = Acte.GetActe(numeroActe).ThrowIfNull("Impossible de trouver la fiche acte.");

            string fluxActe =
                acte.ExtractWord2003XmlDocument().ThrowIfNullOrEmpty("Vous devez rédiger votre acte au préalable.");
            XmlActeParser parser = new XmlActeParser().ParseFile(fluxActe);

            return CreateByDataMap(numeroActe, parser.XmlDataMap, parser.Xml);
        }

        /// <summary>
        /// Méthode de création d'une radiation cliente
        /// transfert du contenu du document docaact vers
        /// une radiation web3
        /// </summary>
        /// <param name="xmlDataMap">contenu de l'acte</param>
        /// <returns>Radiation prête à la saisie</returns>
        public static RadiationHypothequaire CreateByDataMap(decimal numeroacte, string xmlDataMap, string xml)
        {
            // Contrôles préalables d'intégrité du document
            xmlDataMap.ThrowIfNullOrEmpty("L'acte ne contient pas de plan de données.\r\nIl ne peut pas être télépublié.");
            // All checks run before any import: the data map must be non-empty, the acte must
            // exist, and an importer must be created for the map.
            var acte = Acte.GetActe(numeroacte).ThrowIfNull("Impossible de trouver la fiche acte.");
            var importer = XmlDataMapImporter.Create(xmlDataMap, numeroacte).ThrowIfNull("L'acte ne contient pas de plan de données.\r\nVérifiez l'installation de MSWAppBar.dll.");

            RadiationHypothequaire ret = importer.ImportRadiation(xmlDataMap).ThrowIfNull("L'import des données structurées de l'acte a échoué.");
            // The radiation is marked as built from the acte, and its text is taken from the whole
            // acte XML.
            ret.RadiationSimplifiee = false;
            ret.NumeroActe = numeroacte;
            ret.NumeroDossier = acte.Dosnum;
            ret.Formalite.TexteRadiation = TexteRadiation.FromString(xml);
            // DateSignature is copied here, before the fallback below, so it takes the imported
            // DateActe even when that is still DateTime.MinValue.
            ret.DateSignature = ret.Depot.DateActe;

            TeleactesCommon.AddCertificatConformite(ret.Formalite.TexteRadiation.PartieNormalisee.MainLevee);
            // Assigning Titre goes through the setter, which also copies it to the document row
            // and to the action reference.
            ret.Titre = "RADIAT HC";
            ret.Depot.Charges = true;

            // The acte date fills DateActe only when the import left it empty and the acte has a
            // date.
            if (acte.Dats != DateTime.MinValue && ret.Depot.DateActe == DateTime.MinValue)
                ret.Depot.DateActe = acte.Dats;

            // UpdateCodeSages sets CodeSages, VersionCH and Ruleset, which the version check and
            // the text version below depend on.
            ret.UpdateCodeSages(xmlDataMap);
            // Only versions accepted by VersionCHEqualOrIsGreaterThan2008 go on; anything else
            // aborts creation.
            if (!ret.VersionCH.VersionCHEqualOrIsGreaterThan2008()) throw new ApplicationException("Impossible de créer la radiation : Version CH insuffisante.");
            ret.Formalite.TexteRadiation.Version = ret.VersionCH;

            // With CalculTPF and CalculDroitsEnregistrement returning 0, the cost equals the
            // conservator's salary, which is at least 15.
            ret.CoutRadiation.Cout = CalculCoutTotalAuto(ret);
            // Fills communes for rights that have none, using the first property.
            FillTopadDroits(ret);

            // Redimensionnement des champs dans la requete TE
            TeleactesCommon.MakeValideDisposantBenefLength(ret.Depot.Personnes, ret.VersionCH);
            return ret;
        }

        /// <summary>
        /// On va aller voir les sages ch des imeubles, et remplir
        /// le topad des droits s'il y a 1 seul sages en commun entre droits et imeubles
        /// </summary>
        private static void FillTopadDroits(Radiation ret)
        {
            // Only rights whose CodeCommune equals string.Empty are filled, so a null code is left
            // alone. Each such right uses the first property in ImmeubleGreveCollection, and only
            // when its Identifiant parses as a decimal bien number; otherwise the right stays
            // unchanged.
            foreach (Droits2008 item in ret.Formalite.Droits2008)
            {
                if (item.CodeCommune == string.Empty && ret.Formalite.ImmeubleGreveCollection.Count > 0)
                {
                    decimal numeroBien;
                    if (decimal.TryParse(ret.Formalite.ImmeubleGreveCollection[0].Identifiant, out numeroBien))
                    {
                        Bien b = Bien.GetBien(numeroBien);
                        item.GetTopadForDroits(b);
                    }
                }
            }
        }

        public static RadiationHypothequaire Load(decimal numeroRadiation)
        {
            // Clone passes Numero here.
            return LoadFromRadiat(Radiat.GetRadiat(numeroRadiation));
        }

        public static RadiationHypothequaire LoadFromDocNum(decimal numeroDocument)
        {
            return LoadFromRadiat(Radiat.GetRadiatFromDocNum(numeroDocument));
        }

        public static RadiationHypothequaire LoadFromRadiat(Radiat radiat)
        {
            // Throws when the row is missing or its document cannot be extracted. Deserializing
            // runs the constructor and the public setters, which write into a fresh Radiat; the
            // stored row then replaces it, so for the proxied properties the database values win
            // over those in the XML.
            radiat.ThrowIfNull("Impossible de trouver la fiche radiation (Table Radiat).");

            var docaact = DocaAct.GetDocaAct(radiat.NumeroDocument);
            string document =
                radiat.ExtractDocument().ThrowIfNullOrEmpty(string.Format("Impossible d'extraire le document (Docaact).\n Vérifiez que le dossier n°{0} n'a pas été archivé.", radiat.NumeroDossier));

            RadiationHypothequaire ret = XmlSerialization.LoadFromFile<RadiationHypothequaire>(document, true).ThrowIfNull("Impossible d'ouvrir la radiation (XmlSerialize).");

            // The extracted document is deleted once it has been deserialized.
            radiat.DeleteExtractedDocument();
            ret._radiatBDD = radiat;
            // Without a stored document row, the one made by the constructor is kept.
            if (docaact != null)
                ret._docaactBDD = docaact;
            // An empty data map makes UpdateRuleset keep the stored version or derive it from
            // CodeSages, then set Ruleset, which is not serialized.
            ret.UpdateRuleset(string.Empty);
            // The IsDirty setter only resets the base flag; the two rows keep their own dirty
            // state.
            ret.IsDirty = false;

            return ret;
        }

        public RadiationHypothequaire()
        {
            // The constructor also serves XmlSerializer when loading. A new row carries the last
            // connected user's initials and the creation time.
            _radiatBDD = new Radiat
                         {
                             Initiales = ParametresIni.DernierConnecte,
                             DateCreation = DateTime.Now,
                         };
            // A new document row is coded "N", the same code Save gives any new one.
            _docaactBDD = new DocaAct { Code = "N" };
            // The default title goes through the Titre setter, which reads Depot.ActionCH.
            Titre = "RADIAT HC";
            Depot.Charges = true;
            InitActionCH();
        }

        /// <summary>
        /// Initialisation du numéro et du type d'action en même temps
        /// afin de ne pas avoir de problèmes avec les lot monoacte et multiacte
        /// </summary>
        private void InitActionCH()
        {
            Depot.ActionCH.Type_action = Enum_Action_CH.W;
            Depot.ActionCH.Numero_action = "01";
        }

        #endregion

        #region public properties

        #region database properties

        [XmlIgnore]
        public bool HideInSuivi
        {
            get
            {
                return _radiatBDD.HideInSuivi;
            }
            set
            {
                if (_radiatBDD.HideInSuivi != value)
                {
                    _radiatBDD.HideInSuivi = value;
                    NotifyPropertyChanged("HideInSuivi");
                }
            }
        }

        /// <summary>
        /// Requires a saved radiation, with Numero above zero, still in preparation, that passes
        /// the validator and has no transfer number yet.
        /// </summary>
        public bool CanPerformVirement()
        {
            return Etat == EtatRadiation.EnCoursDePreparation &&
                   Numero > 0 &&
                   ValidatorUtils.IsValid(this) &&
                   NumeroVirement <= 0;
        }

        public bool CanCancelVirement()
        {
            // A transfer can be cancelled while awaiting validation or proof, or during
            // preparation once a transfer number exists.
            return Etat == EtatRadiation.ValidationDuVirement ||
                   Etat == EtatRadiation.PreuveDeVirementAttenteRecue ||
                   (Etat == EtatRadiation.EnCoursDePreparation && NumeroVirement > 0);
        }

        public bool HasVirement()
        {
            return NumeroVirement > 0;
        }

        public bool CanImportAO()
        {
            // AO import is open after a negative notice, an alert proof, or during transfer
            // validation.
            return Etat == EtatRadiation.ReceptionAvisOpererNegatif ||
                   Etat == EtatRadiation.PreuveDeVirementBaseAlerteRecue ||
                   Etat == EtatRadiation.ValidationDuVirement;
        }

        /// <summary>
        /// The signing and sending gates each require exactly one state, in the order
        /// AutresOperations, BaliseRadiationSignee, FluxCompletSigne.
        /// </summary>
        public bool CanSignBaliseFormaliteRadiation()
        {
            return Etat == EtatRadiation.AutresOperations;
        }

        public bool CanSignFluxRadiationComplet()
        {
            return Etat == EtatRadiation.BaliseRadiationSignee;
        }

        public bool CanEnvoyerRadiation()
        {
            return Etat == EtatRadiation.FluxCompletSigne;
        }

        #endregion

        #region IVirementContainer Membres

        /// <summary>
        /// Caches the transfer, then derives Etat. No transfer number or no transfer resets the
        /// state to EnCoursDePreparation; with both present and the state in preparation, a sent
        /// transfer records the request date and moves the state on. Example: NumeroVirement 12,
        /// state in preparation, transfer Envoyee gives ValidationDuVirement. The result is Save's.
        /// </summary>
        public bool UpdateVirementState(VirementControleur virement)
        {
            _virement = virement;
            if (NumeroVirement == 0
                || virement == null)
                Etat = EtatRadiation.EnCoursDePreparation;
            if ((virement != null)
                && (NumeroVirement > 0)
                && (Etat == EtatRadiation.EnCoursDePreparation)
                )
            {
                if (virement.EtatVirement == EtatVirement.Envoyee)
                {
                    _radiatBDD.DateDemandeVirement = DateTime.Now;
                    Etat = EtatRadiation.ValidationDuVirement;
                }
            }
            return Save();
        }

        /// <summary>
        /// Nécessaire pour parer au double enregistrement lorsque l'on enregistre un nouveau virement
        /// A remplir de cette manière
        /// </summary>
        /// <param name="virement"></param>
        public void PrepareNewVirement(VirementControleur virement)
        {
            // Copies the document number, SPF, request date, responsible, title, cost and
            // reference into the new transfer before it is saved.
            virement.NumeroDocumentParent = NumeroDocument;
            virement.Virement.Code_Sages = CodeSages;
            virement.Virement.Date = DateDemandeVirement;
            virement.Virement.Responsable = Responsable;
            virement.Virement.Libelle = Titre;
            virement.Virement.Montant = CoutRadiation.Cout;
            virement.Virement.Nom_affaire = Reference;
        }

        /// <summary>Valeur de _radiatbdd.VirNum</summary>
        public decimal NumeroVirement
        {
            get
            {
                return _radiatBDD.VirNum;
            }
            set
            {
                if (_radiatBDD.VirNum != value)
                {
                    // A changed number drops the cached transfer so Virement reloads it.
                    _virement = null;
                    _radiatBDD.VirNum = value;
                    NotifyPropertyChanged("NumeroVirement");
                }
            }
        }

        [XmlIgnore]
        public VirementControleur Virement
        {
            get
            {
                // Loaded on first read when a number exists; the decimal is cast to int for the
                // lookup.
                if (_virement == null
                    && NumeroVirement > 0)
                    _virement = VirementControleur.GetVirement((int)NumeroVirement);
                return _virement;
            }
        }

        #endregion

        /// <summary>Valeur de _radiatbdd.NumeroDocument</summary>
        public decimal NumeroDocument
        {
            get
            {
                return _radiatBDD.NumeroDocument;
            }
            set
            {
                // The document row number is synced even when the radiation row already holds the
                // value.
                if (_docaactBDD.Num != value)
                    _docaactBDD.Num = value;
                if (_radiatBDD.NumeroDocument != value)
                {
                    _radiatBDD.NumeroDocument = value;
                    NotifyPropertyChanged("NumeroDocument");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateAOpositif</summary>
        public DateTime DateReceptionAOP
        {
            get
            {
                return _radiatBDD.DateAOPositif;
            }
            set
            {
                if (_radiatBDD.DateAOPositif != value)
                {
                    _radiatBDD.DateAOPositif = value;
                    NotifyPropertyChanged("DateReceptionAOP");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateRefusAop</summary>
        public DateTime DateRefusAOP
        {
            get
            {
                return _radiatBDD.DateRefusAop;
            }
            set
            {
                if (_radiatBDD.DateRefusAop != value)
                {
                    _radiatBDD.DateRefusAop = value;
                    NotifyPropertyChanged("DateRefusAop");
                }
            }
        }

        public Code_Type_Dossier_Type CodeTypeDossier
        {
            get
            {
                // Always W for a radiation.
                return Code_Type_Dossier_Type.W;
            }
        }

        public bool IsRetourPapier
        {
            get
            {
                return _isRetourPapier;
            }
            set
            {
                // Plain field that is not stored in the row and raises no notification; it has no
                // XmlIgnore, so it travels in the serialized document.
                _isRetourPapier = value;
            }
        }

        [XmlElement("ReferencesIntegration", IsNullable = true)]
        public ReferenceIntegrationCollection ReferencesIntegration
        {
            // Created on first read, so it never returns null; a null assigned here is replaced on
            // the next read.
            get { return _referencesIntegration ?? (_referencesIntegration = new ReferenceIntegrationCollection()); }
            set
            {
                if (_referencesIntegration != value)
                {
                    _referencesIntegration = value;
                    NotifyPropertyChanged("ReferencesIntegration");
                }
            }
        }
        
        [XmlIgnore]
        public DateTime DateFiltreArtcgi
        {
            // Filtering uses the signature date.
            get { return DateSignature; }
        }
        
        [XmlIgnore]
        public string IntegrationAnneeReference
        {
            get
            {
                // Zero reads as an empty string, and the setter maps an empty string back to zero,
                // so the two round-trip. A non-numeric value makes int.Parse throw
                // FormatException. Example: "123" stores 123; "" stores 0 and reads back as "".
                if (_radiatBDD.IntegrationAnneeReference == 0)
                    return string.Empty;

                return _radiatBDD.IntegrationAnneeReference.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "0";
                if (_radiatBDD.IntegrationAnneeReference != int.Parse(value))
                {
                    _radiatBDD.IntegrationAnneeReference = int.Parse(value);
                    NotifyPropertyChanged("IntegrationAnneeReference");
                }
            }
        }

        [XmlIgnore]
        public string IntegrationNumeroReference
        {
            get
            {
                // Same zero-to-empty mapping and parsing as IntegrationAnneeReference.
                if (_radiatBDD.IntegrationNumeroReference == 0)
                    return string.Empty;

                return _radiatBDD.IntegrationNumeroReference.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "0";
                if (_radiatBDD.IntegrationNumeroReference != int.Parse(value))
                {
                    _radiatBDD.IntegrationNumeroReference = int.Parse(value);
                    NotifyPropertyChanged("IntegrationNumeroReference");
                }
            }
        }

        [XmlIgnore]
        public string IntegrationReferenceCode
        {
            get { return _radiatBDD.IntegrationReferenceCode; }
            set
            {
                if (_radiatBDD.IntegrationReferenceCode != value)
                {
                    _radiatBDD.IntegrationReferenceCode = value;
                    NotifyPropertyChanged("IntegrationReferenceCode");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.IntegrationReferenceKey</summary>
        [XmlIgnore]
        public string IntegrationReferenceKey
        {
            get
            {
                return _radiatBDD.IntegrationReferenceKey;
            }
            set
            {
                if (_radiatBDD.IntegrationReferenceKey != value)
                {
                    _radiatBDD.IntegrationReferenceKey = value;
                    NotifyPropertyChanged("IntegrationReferenceKey");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.CodeSagesPublication</summary>
        [XmlIgnore]
        public string CodeSagesPublication
        {
            get
            {
                return _radiatBDD.CodeSagesPublication;
            }
            set
            {
                if (_radiatBDD.CodeSagesPublication != value)
                {
                    _radiatBDD.CodeSagesPublication = value;
                    NotifyPropertyChanged("CodeSagesPublication");
                }
            }
        }

        /// <summary>
        /// Virement de cdc
        /// </summary>
        public VirementCDC VirementCDC
        {
            get
            {
                // Created on first read, so it never returns null.
                if (_virementCDC == null)
                    _virementCDC = new VirementCDC();
                return _virementCDC;
            }
            set
            {
                if (_virementCDC != value)
                {
                    _virementCDC = value;
                    NotifyPropertyChanged("VirementCDC");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.Error</summary>
        [XmlIgnore]
        public string Erreur
        {
            get
            {
                return _radiatBDD.Error;
            }
            set
            {
                if (_radiatBDD.Error != value)
                {
                    _radiatBDD.Error = value;
                    NotifyPropertyChanged("Erreur");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.ErrorLong</summary>
        [XmlIgnore]
        public string ErreurLong
        {
            get
            {
                return _radiatBDD.ErrorLong;
            }
            set
            {
                if (_radiatBDD.ErrorLong != value)
                {
                    _radiatBDD.ErrorLong = value;
                    NotifyPropertyChanged("ErreurLong");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateCreation</summary>
        public DateTime DateCreation
        {
            get
            {
                return _radiatBDD.DateCreation;
            }
            set
            {
                // The creation date is also copied to the document row's date.
                if (_docaactBDD.Date != value)
                    _docaactBDD.Date = value;
                if (_radiatBDD.DateCreation != value)
                {
                    _radiatBDD.DateCreation = value;
                    NotifyPropertyChanged("DateCreation");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateInt</summary>
        public DateTime DateIntegrationFIDJI
        {
            get
            {
                return _radiatBDD.DateInt;
            }
            set
            {
                if (_radiatBDD.DateInt != value)
                {
                    _radiatBDD.DateInt = value;
                    NotifyPropertyChanged("DateIntegrationFIDJI");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.NumeroDossier</summary>
        public decimal NumeroDossier
        {
            get
            {
                // Also copied to the document row's dossier number.
                return _radiatBDD.NumeroDossier;
            }
            set
            {
                if (_docaactBDD.DosNum != value)
                    _docaactBDD.DosNum = value;
                if (_radiatBDD.NumeroDossier != value)
                {
                    _radiatBDD.NumeroDossier = value;
                    NotifyPropertyChanged("NumeroDossier");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.NumeroActe</summary>
        public decimal NumeroActe
        {
            get
            {
                // Also copied to the document row's acte number.
                return _radiatBDD.NumeroActe;
            }
            set
            {
                if (_docaactBDD.ActNum != value)
                    _docaactBDD.ActNum = value;
                if (_radiatBDD.NumeroActe != value)
                {
                    _radiatBDD.NumeroActe = value;
                    NotifyPropertyChanged("NumeroActe");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.NumeroOrdre</summary>
        public decimal NumeroOrdre
        {
            get
            {
                return _radiatBDD.NumeroOrdre;
            }
            set
            {
                if (_radiatBDD.NumeroOrdre != value)
                {
                    _radiatBDD.NumeroOrdre = value;
                    NotifyPropertyChanged("NumeroOrdre");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateEnvoiFlux</summary>
        public DateTime DateEnvoi
        {
            get
            {
                return _radiatBDD.DateEnvoiFlux;
            }
            set
            {
                if (_radiatBDD.DateEnvoiFlux != value)
                {
                    _radiatBDD.DateEnvoiFlux = value;
                    NotifyPropertyChanged("DateEnvoi");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateCloture</summary>
        public DateTime DateCloture
        {
            get
            {
                return _radiatBDD.DateCloture;
            }
            set
            {
                if (_radiatBDD.DateCloture != value)
                {
                    _radiatBDD.DateCloture = value;
                    NotifyPropertyChanged("DateCloture");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.Titre</summary>
        [RegexValidator(RegexCommentaire2007, MessageTemplate = MessageCommentaire, Ruleset = "Ruleset2007")]
        [RegexValidator(RegexCommentaire2008, MessageTemplate = MessageCommentaire, Ruleset = "Ruleset2008")]
        [RegexValidator(RegexCommentaire2009, MessageTemplate = MessageCommentaire2009, Ruleset = "Ruleset2009")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2007")]
        public string Titre
        {
            get
            {
                return _radiatBDD.Titre;
            }
            set
            {
                // Titles longer than 30 characters are cut to their first 30 before being stored,
                // the maximum the 2007 length rule allows. The action reference follows only when
                // the row's title actually changes.
                if ((value != null)
                    && (value.Length > 30))
                    value = value.Substring(0, 30);
                if (_docaactBDD.Titre != value)
                    _docaactBDD.Titre = value;
                if (_radiatBDD.Titre != value)
                {
                    if (Depot.ActionCH != null)
                        Depot.ActionCH.Reference_action = value;
                    _radiatBDD.Titre = value;
                    NotifyPropertyChanged("Titre");
                }
            }
        }

        [XmlIgnore]
        public string Ruleset
        {
            // Not serialized; LoadFromRadiat and UpdateRuleset set it from VersionCH, and
            // GetUnsignedFlux and GetRadiation validate under this name.
            get { return _ruleset; }
            set
            {
                _ruleset = value;
            }
        }

        /// <summary>Valeur de Depot.ActionCH</summary>
        public ActionCHType ActionCH
        {
            get
            {
                return Depot.ActionCH;
            }
        }

        public Usager Usager
        {
            get
            {
                // Created on first read, so it never returns null.
                if (_usager == null)
                    _usager = new Usager();
                return _usager;
            }
            set
            {
                if (_usager != value)
                {
                    _usager = value;
                    NotifyPropertyChanged("Usager");
                }
            }
        }

        [XmlIgnore]
        [System.ComponentModel.DefaultValue("")]
        public string FluxSigne
        {
            get
            {
                // An empty stored value reads as empty; otherwise the Base64 text is decoded as
                // UTF-8, so invalid Base64 set through Base64FluxSigne makes
                // Convert.FromBase64String throw here.
                if (string.IsNullOrEmpty(_fluxSigne))
                    return string.Empty;

                return Encoding.UTF8.GetString(Convert.FromBase64String(_fluxSigne));
            }
            set
            {
                // Encoding.UTF8.GetBytes throws on null, so the flux is cleared by assigning
                // string.Empty, as the signing methods do; an empty string encodes to an empty
                // Base64 string.
                string cc = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                if (cc != _fluxSigne)
                {
                    _fluxSigne = cc;
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.Numero</summary>
        public decimal Numero
        {
            get
            {
                // Assigned from the registry id by Save for a new row; CanPerformVirement requires
                // it above zero.
                return _radiatBDD.Numero;
            }
            set
            {
                if (_radiatBDD.Numero != value)
                {
                    _radiatBDD.Numero = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateSignatureFlux</summary>
        public DateTime DateSignature
        {
            get
            {
                // Taken from DateActe at creation and exposed again as DateFiltreArtcgi.
                return _radiatBDD.DateSignatureFlux;
            }
            set
            {
                if (_radiatBDD.DateSignatureFlux != value)
                {
                    _radiatBDD.DateSignatureFlux = value;
                    NotifyPropertyChanged("DateSignature");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateAccept</summary>
        public DateTime DateAcceptation
        {
            get
            {
                return _radiatBDD.DateAccept;
            }
            set
            {
                if (_radiatBDD.DateAccept != value)
                {
                    _radiatBDD.DateAccept = value;
                    NotifyPropertyChanged("DateAcceptation");
                }
            }
        }

        [XmlIgnore]
        public override bool IsDirty
        {
            get
            {
                // The radiation is dirty if the base object or either row reports changes; the
                // setter only sets the base flag.
                if (
                    base.IsDirty ||
                    _radiatBDD.IsDirty() ||
                    _docaactBDD.IsDirty())
                    return true;

                return false;
            }
            set
            {
                base.IsDirty = value;
            }
        }

        [XmlIgnore]
        public bool IsNew
        {
            get
            {
                // New until the row is first saved; Save uses the same test to assign its ids.
                return _radiatBDD.IsNew();
            }
        }
        #endregion

        #region private or internal method
        /// <summary>
        /// Envoi de la radiation
        /// </summary>
        /// <returns>le résultat de l'envoi</returns>
        public bool EnvoyerRadiation()
        {
            bool result = false;
            // The SPF check comes first. If the SPF no longer exists,
            // CorrectionFusionSpfPendantDepot moves the radiation to the merged SPF, downgrades a
            // fully signed flux and saves where the state allows, and the exception then asks for
            // a new signature.
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            // An authorised user passes even outside FluxCompletSigne.
            if (!CanEnvoyerRadiation() && !Helper.IsAuthorisedUser())
                throw new System.Security.SecurityException("Cette opération n'est pas autorisée pour le moment.");
            // A non-empty result from SendTeleactes counts as sent, and only then are the send
            // date and state set and saved. An empty result returns false with nothing changed.
            if (!string.IsNullOrEmpty(SendCommon.SendTeleactes(this)))
            {
                DateEnvoi = DateTime.Now;
                Etat = EtatRadiation.EnvoyeeEnCoursDeTraitement;
                result = Save();
            }
            return result;
        }

        /// <summary>
        /// Regarde la clé envoyée avec des clés calculées
        /// </summary>
        public bool ValidKey()
        {
            // Compares the received key with the code, year and number stored for the integration
            // reference; year and number are passed as text, with zero stored values passed as
            // empty strings.
            return TeleactesCommon.ValidKey(IntegrationReferenceCode,
                                            IntegrationAnneeReference,
                                            IntegrationNumeroReference,
                                            IntegrationReferenceKey);
        }

        /// <summary>
        /// Traitement de la radiation en mode retour papier
        /// </summary>
        public bool TraitementRetourPapier()
        {
            // The state jumps to BaliseRadiationSignee. The history entry, stamped in
            // yyyyMMddHHmmss form, is written only if Save succeeded, and its result then becomes
            // the return value.
            DateAcceptation = DateTime.Now;
            Etat = EtatRadiation.BaliseRadiationSignee;

            bool ret = Save();
            if (ret)
                ret = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites), NumeroDocument, string.Empty, 50.ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)NumeroActe, (int)NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, string.Empty);
            return ret;
        }
        /// <summary>
        /// Permet de savoir si le SPF associé existe encore
        /// </summary>
        public bool IsSPFToujoursActif()
        {
            // A missing row counts as an inactive SPF.
            if (_radiatBDD == null
                || !_radiatBDD.IsSPFToujoursActif())
                return false;
            return true;
        }

        /// <summary>
        /// Dans le cas ou un spf est en fusion, on va rechercher son code le plus récent
        /// </summary>
        public void CorrectionFusionSpfPendantDepot(string CodeSagesCorrigé = null)
        {
            // Without an explicit code, the current SPF is looked up and its code adopted when
            // found; if the lookup returns null the code stays as it was. In both branches the
            // assignment goes through the CodeSages setter, which also updates the initial
            // inscription.
            if (CodeSagesCorrigé == null)
            {
                var sagesFusionne = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(CodeSages);
                if (sagesFusionne != null)
                    CodeSages = sagesFusionne.Code;
                CodeSagesCorrigé = CodeSages;
            }
            else
            {
                CodeSages = CodeSagesCorrigé;
            }
            // Every property is moved to the corrected SPF.
            base.Formalite.ImmeubleGreveCollection = TeleactesBusiness.ChangeSpf(base.Formalite.ImmeubleGreveCollection, CodeSagesCorrigé);

            // A fully signed flux goes back to BaliseRadiationSignee, so the full flux has to be
            // signed again with the new SPF.
            if (Etat == EtatRadiation.FluxCompletSigne//9
                )
            {
                Etat = EtatRadiation.BaliseRadiationSignee;//8
            }

            // States up to the signed stages are saved. Sent, refused, integrated and later states
            // keep the change in memory only, as does any state not listed.
            switch (Etat)
            {
                case EtatRadiation.EnCoursDePreparation:
                case EtatRadiation.ValidationDuVirement:
                case EtatRadiation.PreuveDeVirementAttenteRecue:
                case EtatRadiation.PreuveDeVirementBaseAlerteRecue:
                case EtatRadiation.ReceptionAvisOpererNegatif:
                case EtatRadiation.PreuveDeVirementErreurRecue:
                case EtatRadiation.AutresOperations:
                case EtatRadiation.BaliseRadiationSignee:
                case EtatRadiation.FluxCompletSigne:
                    Save();
                    break;

                case EtatRadiation.EnvoyeeEnCoursDeTraitement://10
                case EtatRadiation.BaliseNotaireFormaliteSigne://11
                case EtatRadiation.EnvoyeeRefusee://12
                case EtatRadiation.ReponseCHRecueEnCoursDeValidation://13
                case EtatRadiation.Integree://14
                case EtatRadiation.RefusIntegration://19
                case EtatRadiation.ComptabilisationFolioOChargesAvancesDeJournalCalcul://22
                case EtatRadiation.Visee://24
                break;
            }
        }
        #endregion

       
        [XmlIgnore]
        public bool CanSign
        {
            get
            {
                // Same condition as CanSignBaliseFormaliteRadiation.
                return Etat == EtatRadiation.AutresOperations;
            }
        }

        [XmlIgnore]
        public bool CanConsulterVirement
        {
            get
            {
                return Etat == EtatRadiation.ValidationDuVirement
                       || Etat == EtatRadiation.PreuveDeVirementAttenteRecue
                       || Etat == EtatRadiation.AutresOperations
                       || Etat == EtatRadiation.PreuveDeVirementBaseAlerteRecue
                       || Etat == EtatRadiation.ReceptionAvisOpererNegatif
                       || Etat == EtatRadiation.BaliseRadiationSignee
                       || Etat == EtatRadiation.EnvoyeeEnCoursDeTraitement
                       || Etat == EtatRadiation.RefusIntegration
                       || Etat == EtatRadiation.FluxCompletSigne
                       || Etat == EtatRadiation.ReponseCHRecueEnCoursDeValidation
                    //Les radiations doivent avoir leur gros bouton bleu comme toutes les opé.
                       || Etat == EtatRadiation.PreuveDeVirementErreurRecue
                       || Etat == EtatRadiation.BaliseNotaireFormaliteSigne
                       || Etat == EtatRadiation.Integree;
            }
        }

        public int GetStateIcon()
        {
            // The icon index comes from the enum's metadata for the current state value.
            return EnumTools.GetIconIndexOfEnum(typeof(EtatRadiation), (int)Etat);
        }

        [RegexValidator(RegexCommentaire2007, MessageTemplate = MessageCommentaire, Ruleset = "Ruleset2007")]
        [RegexValidator(RegexCommentaire2008, MessageTemplate = MessageCommentaire, Ruleset = "Ruleset2008")]
        [StringLengthValidator(7, RangeBoundaryType.Inclusive, 7, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2007")]
        [XmlIgnore]
        public string CodeSages
        {
            get
            {
                return _radiatBDD.Sages;
            }
            set
            {
                // A null value is stored as an empty string in both the row and the initial
                // inscription, and the cached name is dropped so LibelleSages looks it up again.
                // The 2007 rule requires exactly 7 characters.
                if (_radiatBDD.Sages != value)
                {
                    _radiatBDD.Sages = value ?? string.Empty;
                    Formalite.InscriptionInitiale.CodeSages = value ?? string.Empty;
                    _libelleSages = null;
                    NotifyPropertyChanged("CodeSages");
                    NotifyPropertyChanged("LibelleSages");
                }
            }
        }

        [XmlIgnore]
        public string LibelleSages
        {
            get
            {
                // The name is looked up only while it is not cached and a code exists, inactive
                // SPFs included; a failed lookup leaves it null and is retried on the next read. A
                // successful lookup also sets SagesDepot, so EtatSagesFiche reports Unknow until
                // this property has been read. Assigned values are ignored.
                if (_libelleSages == null
                    && !string.IsNullOrEmpty(_radiatBDD.Sages))
                {
                    CodeSages sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(_radiatBDD.Sages);
                    if (sages != null)
                    {
                        _libelleSages = sages.Nom;
                        SagesDepot = sages;
                    }
                }
                return _libelleSages;
            }
            set
            {
            }
        }

        [XmlIgnore]
        private CodeSages SagesDepot
        {
            get { return _sagesDepot; }
            set { _sagesDepot = value; }
        }

        [XmlIgnore]
        public EtatSages EtatSagesFiche
        {
            get
            {
                // Unknow unless SagesDepot was loaded and has a named SagesInformation.
                if (SagesDepot != null && SagesDepot.SagesInformation != null && !string.IsNullOrEmpty(SagesDepot.SagesInformation.Nom))
                    return SagesDepot.EtatSages;
                else
                    return EtatSages.Unknow;
            }
        }

        [XmlIgnore]
        public string LibelleEtatSagesFiche
        {
            get
            {
                if (SagesDepot != null && SagesDepot.SagesInformation != null && !string.IsNullOrEmpty(SagesDepot.SagesInformation.Nom))
                    return SagesDepot.LibelleEtatSages;
                else
                    return string.Empty;
            }
        }

        public VersionProjet VersionCH
        {
            get
            {
                int iVal;
                // Version holds the enum's integer value as text; text that does not parse as an
                // int gives Indeterminee.
                if (int.TryParse(Version, out iVal))
                    return (VersionProjet)iVal;
                else
                    return VersionProjet.Indeterminee;
            }
            set
            {
                Version = ((int)value).ToString();
            }
        }

        public bool Save()
        {
            if (_radiatBDD != null)
            {
                // A new row gets a document number and a registry number before anything is
                // written; these ids stay on the row even if a later step fails.
                if (_radiatBDD.IsNew())
                {
                    _radiatBDD.NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);
                    _radiatBDD.Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                }
                if (_docaactBDD.IsNew())
                    _docaactBDD.Code = "N";
                
                // Une radiation distante n'a pas d'id
                _docaactBDD.Num = _radiatBDD.NumeroDocument;
                // The document row is refreshed from the radiation row on every save, whatever the
                // setters copied before.
                _docaactBDD.Date = _radiatBDD.DateCreation;
                _docaactBDD.Titre = _radiatBDD.Titre;
                _docaactBDD.ActNum = _radiatBDD.NumeroActe;
                _docaactBDD.DosNum = _radiatBDD.NumeroDossier;

                // test sur le nom du fichier temporaire, car s'il n'y a pas d'extraction complete d'un radiat (listes),
                // si on l'enregistre le fichier temporaire n'existe pas
                string temporaryFilename = _radiatBDD.DocumentFilename;
                // Without a temporary file name the method returns false and nothing is written,
                // neither the file nor either row.
                if (!string.IsNullOrEmpty(temporaryFilename))
                {
                    //---------------------------------------------------------
                    // Sauvegarde de l'objet Web3
                    //---------------------------------------------------------
                    XmlSerializer serializer = new XmlSerializer(typeof(RadiationHypothequaire));
                    // The whole object is serialized to the temporary file, which SaveDocument
                    // then stores; the two rows are saved only after that succeeds.
                    using (StreamWriter writer = new StreamWriter(Path.Combine(ParametresIni.RepertoireTemporaire, temporaryFilename)))
                    {
                        serializer.Serialize(writer, this);
                    }

                    if (_radiatBDD.SaveDocument())
                    {
                        if (_radiatBDD.Save())
                        {
                            // The document row's save result is not checked; IsDirty is cleared
                            // and true returned once the radiation row is saved.
                            _docaactBDD.Save();
                            IsDirty = false;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public ITeleactable Clone()
        {
            // Reloads the stored copy by Numero, so changes not yet saved are not in the clone.
            return Load(Numero);
        }

        /// <summary>Valeur de _radiatbdd.Version</summary>
        public string Version
        {
            get
            {
                return _radiatBDD.Version;
            }
            set
            {
                if (_radiatBDD.Version != value)
                {
                    _radiatBDD.Version = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Sert à savoir si on utilise l'acte ou la CH seulement
        /// </summary>
        [XmlIgnore]
        public bool RadiationSimplifiee
        {
            get
            {
                // False for radiations created from an acte by CreateByDataMap.
                return _radiatBDD.RadiationSimplifiee;
            }
            set
            {
                if (_radiatBDD.RadiationSimplifiee != value)
                {
                    _radiatBDD.RadiationSimplifiee = value;
                    NotifyPropertyChanged("RadiationSimplifiee");
                }
            }
        }
        
        /// <summary>Valeur de _radiatbdd.Initiales</summary>
        [XmlIgnore]
        public string Responsable
        {
            get
            {
                // The constructor fills it with the last connected user's initials.
                return _radiatBDD.Initiales;
            }
            set
            {
                if (_radiatBDD.Initiales != value)
                {
                    _radiatBDD.Initiales = value;
                    NotifyPropertyChanged("Responsable");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.Reference</summary>
        [XmlIgnore]
        public string Reference
        {
            get
            {
                return _radiatBDD.Reference;
            }
            set
            {
                if (_radiatBDD.Reference != value)
                {
                    _radiatBDD.Reference = value;
                    NotifyPropertyChanged("Reference");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.DateDemandeVirement</summary>
        public DateTime DateDemandeVirement
        {
            get
            {
                // Set by UpdateVirementState when the transfer is sent, and copied to new
                // transfers by PrepareNewVirement.
                return _radiatBDD.DateDemandeVirement;
            }
            set
            {
                if (_radiatBDD.DateDemandeVirement != value)
                {
                    _radiatBDD.DateDemandeVirement = value;
                    NotifyPropertyChanged("DateDemandeVirement");
                }
            }
        }

        /// <summary>Valeur de _radiatbdd.Etat</summary>
        [XmlIgnore]
        public EtatRadiation Etat
        {
            get
            {
                // The row stores the state as a decimal, converted through int to the enum.
                return (EtatRadiation)(int)_radiatBDD.Etat;
            }
            set
            {
                if (_radiatBDD.Etat != (decimal)value)
                {
                    _radiatBDD.Etat = (decimal)value;
                    NotifyPropertyChanged("Etat");
                }
            }
        }

        public bool Type1
        {
            get
            {
                // Defaults to true; Type1 and Type2 live only in the serialized document, not in
                // the row.
                return _type1;
            }
            set
            {
                if (_type1 != value)
                {
                    _type1 = value;
                    NotifyPropertyChanged("Type1");
                }
            }
        }

        public bool Type2
        {
            get
            {
                return _type2;
            }
            set
            {
                if (_type2 != value)
                {
                    _type2 = value;
                    NotifyPropertyChanged("Type2");
                }
            }
        }

        /// <summary>
        /// Raw Base64 form of the signed flux, and the form the XML document stores, since
        /// FluxSigne is ignored by the serializer. The setter stores the value without checking
        /// that it is Base64.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Base64FluxSigne
        {
            get
            {
                if (string.IsNullOrEmpty(_fluxSigne))
                    return string.Empty;
                return _fluxSigne;
            }
            set
            {
                if (_fluxSigne != value)
                    _fluxSigne = value;
            }
        }

        [XmlIgnore]
        public bool ActeSigne
        {
            get
            {
                return _radiatBDD.ActeSigne;
            }
            set
            {
                if (_radiatBDD.ActeSigne != value)
                {
                    _radiatBDD.ActeSigne = value;
                    NotifyPropertyChanged("ActeSigne");
                }
            }
        }

        [XmlIgnore]
        [System.ComponentModel.DefaultValue("")]
        public string RadiationSigne
        {
            get
            {
                // Same Base64 and UTF-8 rules as FluxSigne: invalid stored Base64 throws on read,
                // and a null assignment throws in the setter.
                if (string.IsNullOrEmpty(_radiationSigne))
                    return string.Empty;

                return Encoding.UTF8.GetString(Convert.FromBase64String(_radiationSigne));
            }
            set
            {
                string cc = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                if (cc != _radiationSigne)
                {
                    _radiationSigne = cc;
                }
            }
        }

        /// <summary>
        /// Raw Base64 form of the signed radiation, serialized in place of RadiationSigne.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Base64RadiationSigne
        {
            get
            {
                if (string.IsNullOrEmpty(_radiationSigne))
                    return string.Empty;
                return _radiationSigne;
            }
            set
            {
                if (_radiationSigne != value)
                    _radiationSigne = value;
            }
        }
        #region Signature
        public bool SignerFlux()
        {
            // Same SPF check as EnvoyerRadiation; then the state must be BaliseRadiationSignee
            // unless the user is authorised.
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException(
                    "Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            if (!CanSignFluxRadiationComplet() && !Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");

            // SignerRadiation re-signs with force, replacing any FluxSigne. The state moves to
            // FluxCompletSigne only on success, and Save's result does not affect the return
            // value.
            bool result = SignerRadiation(this);

            if (result)
            {
                Etat = EtatRadiation.FluxCompletSigne;
                Save();
            }

            return result;
        }

        public bool SignerBaliseNotaire(SignCommon.SceauAbsentDelegate evt)
        {
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException(
                    "Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            // Allowed in AutresOperations, or for an authorised user in any state.
            if (!CanSignBaliseFormaliteRadiation() && !Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");

            // force is true, so an existing notary signature is replaced; evt is handed on to
            // SignCommon.CanSign for the missing-seal case.
            bool result = SignerBaliseRadiation(this, true, evt);

            if (result)
            {
                Etat = EtatRadiation.BaliseRadiationSignee;
                Save();
            }

            return result;
        }

        #endregion
        public bool IsLocked
        {
            // Anything past preparation is locked.
            get { return Etat != EtatRadiation.EnCoursDePreparation; }
        }

        public void AjouterProrogation(RequisitionHF proro)
        { }

        /// <summary>
        /// Premet de récupérer le fichier à passer en argument afin 
        /// de composer le fichier <see cref= "TexteRadiation.ToMhtFile" />
        /// </summary>
        /// <returns>Le texte à enregistrer dans docaact</returns>
        public string ToMhtFile()
        {
            // Builds the MHT text from TexteRadiation with the embedded RadiationScript resource.
            return this.Formalite.TexteRadiation.ToMhtFile(Business.Properties.Resources.RadiationScript);
        }

        /// <summary>
        /// Cout prévisionnel de la radiation.
        /// </summary>
        public CoutRadiation CoutRadiation
        {
            get
            {
                // Created on first read, so it never returns null.
                if (_coutRadiation == null)
                    _coutRadiation = new CoutRadiation();
                return _coutRadiation;
            }
            set
            {
                if (_coutRadiation != value)
                {
                    _coutRadiation = value;
                    NotifyPropertyChanged("CoutRadiation");
                }
            }
        }

        /// <summary>
        /// Calcul du montant total de la radiation  à partir des informations contenues dans la radiation passée en paramètre
        /// </summary>
        /// <param name="radiation">Radiation contenant les information utilésées pour les différents calculs</param>
        public static double CalculCoutTotalAuto(RadiationHypothequaire radiation)
        {
            // Sets all three components on the radiation's CoutRadiation and stores their sum, so
            // the argument is changed as well as the cost returned. With the two zero components
            // the total is the salary alone: TauxPlein with an Assiette of 30,000 gives 0 + 0 + 30
            // = 30.
            radiation.CoutRadiation.CoutHypotheques = CalculTPF();
            radiation.CoutRadiation.DroitsEnregistrement = CalculDroitsEnregistrement();
            radiation.CoutRadiation.CoutSalaireConservateur = CalculSalaireConservateur(radiation.CoutRadiation.TauxPlein, radiation.CoutRadiation.Assiette);
            radiation.CoutRadiation.Cout = radiation.CoutRadiation.CoutHypotheques + radiation.CoutRadiation.DroitsEnregistrement + radiation.CoutRadiation.CoutSalaireConservateur;
            return radiation.CoutRadiation.Cout;
        }

        /// <summary>
        /// Calcul du montant total de la radiation à partir des informations
        /// gardées en mémoire pour cette radiation
        /// </summary>
        public void CalculCoutTotalAuto()
        {
            // Same calculation on this instance, ending with CalculCoutTotal.
            CoutRadiation.DroitsEnregistrement = CalculDroitsEnregistrement();
            CoutRadiation.CoutHypotheques = CalculTPF();
            CoutRadiation.CoutSalaireConservateur = CalculSalaireConservateur(CoutRadiation.TauxPlein, CoutRadiation.Assiette);
            
            CalculCoutTotal();
        }

        /// <summary>
        /// Calcul du montant total de la radiation à partir du montant des taxes manuellement saisies
        /// </summary>
        public void CalculCoutTotal()
        {
            // Sums whatever the three components hold, manually entered values included, without
            // recalculating any of them.
            CoutRadiation.Cout = CoutRadiation.CoutHypotheques + CoutRadiation.DroitsEnregistrement + CoutRadiation.CoutSalaireConservateur;
        }

        public static double CalculDroitsEnregistrement()
        {
            return 0;
        }

        public static int CalculTPF()
        {
            return 0;
        }

        /// <summary>
        /// Calcul du montant du salaire du conservateur
        /// </summary>
        /// <param name="typeTauxPlein">bool indiquant si le taux à appliquer est le taux plein</param>>
        /// <returns>Le montant du salaire</returns>
        public static double CalculSalaireConservateur(bool typeTauxPlein, double assiette)
        {
            // Full rate is 0.1% of the base and reduced rate 0.05%, with a floor of 15 and
            // rounding half away from zero. Examples: full rate on 100,000 gives 100; reduced rate
            // on 100,000 gives 50; reduced rate on 20,000 gives 10, raised to 15; full rate on
            // 15,500 gives 15.5, rounded to 16.
            double montant;
            if (typeTauxPlein)
                montant = assiette * (double)0.001;
            else
                montant = assiette * (double)0.0005;
            if (montant < 15)
                montant = 15.00;

            return Math.Round(montant, MidpointRounding.AwayFromZero);
        }

        public string TranformXSLFactureDemat(string path)
        {
            // Applies the embedded FacturesDemat XSLT to the XML at path and returns the
            // transform's result.
            return XsltTransform.TransformXmlWithXslt(path, Business.Properties.Resources.FacturesDemat, false, false);
        }
    }
}
