/*
 * Exposes the declaration's stored fields as properties that raise change notifications, and
 * drives its transfer (virement) workflow and the tabs that edit Formulaire2048. Most values live
 * in the _pviBDD row, and several setters also copy the value into the _docaactBDD document row so
 * the two stay aligned. Etat acts as a state machine whose enum order decides locking and which
 * transfer actions are allowed, and every change to it triggers SaveState. The transfer controller
 * is cached in _virement and reloaded when NumeroVirement changes. The signed flow is kept as
 * base64 in _fluxSigne behind two accessors. Marking the object dirty clears the generated PDF
 * unless the declaration is locked or uses an external PDF.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Signature;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using ZalsaRen.Common.PDFSigningService;
using ZalsaRen.WinNotaires.Teleactes.Business.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.WinNotaires.FacturationTeleactes;
using System.Web;
using System.Data;
using System.ComponentModel;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.BienGeneric;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValuesImmo : DepotPvi, IVirementContainer, ISimpleTeleactable, ICodeSagesContainer, IWinnotDocumentContainer, IGestionSpf, IControleSpf
    {
        #region Public properties

        /// <summary>
        /// Backed by _pviBDD; the setter raises a notification only when the value actually
        /// changes, so assigning the same value is silent.
        /// </summary>
        [XmlIgnore]
        public bool Exoneration 
        {
            get
            {
                return _pviBDD.Exoneration;
            }
            set
            {
                if (_pviBDD.Exoneration != value)
                {
                    _pviBDD.Exoneration = value;
                    NotifyPropertyChanged("Exoneration");
                }
            }

        }
        /// <summary>
        /// Version du schéma IMM 2048 avec laquelle le pdf a été généré
        /// </summary>
        public SchemaVersionsPVI VersionSchemaImm2048_Created { get; set; }

        /// <summary>
        /// Version du schéma IMM 2048 avec laquelle le xml a été sauvegardé
        /// </summary>
        public SchemaVersionsPVI VersionSchemaImm2048_Saved { get; set; }

        /// <summary>
        /// Raw string behind VersionCH; it must hold an integer for VersionCH to parse it.
        /// </summary>
        public string Version
        {
            get
            {
                return _pviBDD.Version;
            }
            set
            {
                if (_pviBDD.Version != value)
                {
                    _pviBDD.Version = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }


        /// <summary>
        /// The setter writes the value into both _docaactBDD.Date and _pviBDD.DateCreation, but the
        /// getter reads only the PVI row. Whether to notify depends only on the PVI row.
        /// </summary>
        public DateTime DateCreation
        {
            get
            {
                return _pviBDD.DateCreation;
            }
            set
            {
                if (_docaactBDD.Date != value)
                    _docaactBDD.Date = value;

                if (_pviBDD.DateCreation != value)
                {
                    _pviBDD.DateCreation = value;
                    NotifyPropertyChanged("DateCreation");
                }
            }
        }

        /// <summary>
        /// Stored in _pviBDD.Initiales and excluded from XML serialization.
        /// </summary>
        [XmlIgnore]
        public string Responsable
        {
            get
            {
                return _pviBDD.Initiales;
            }
            set
            {
                if (_pviBDD.Initiales != value)
                {
                    _pviBDD.Initiales = value;
                    NotifyPropertyChanged("Responsable");
                }
            }
        }

        public DateTime DateDemandeVirement
        {
            get
            {
                return _pviBDD.DateDemandeVirement;
            }
            set
            {
                if (_pviBDD.DateDemandeVirement != value)
                {
                    _pviBDD.DateDemandeVirement = value;
                    NotifyPropertyChanged("DateDemandeVirement");
                }
            }
        }

        /// <summary>
        /// Mirrored into _docaactBDD.Num so the document row carries the same number as the PVI
        /// row.
        /// </summary>
        public decimal NumeroDocument
        {
            get
            {
                return _pviBDD.NumeroDocument;
            }
            set
            {
                if (_docaactBDD.Num != value)
                    _docaactBDD.Num = value;

                if (_pviBDD.NumeroDocument != value)
                {
                    _pviBDD.NumeroDocument = value;
                    NotifyPropertyChanged("NumeroDocument");
                }
            }
        }

        public DateTime DateReceptionAOP
        {
            get
            {
                return _pviBDD.DateReceptionAop;
            }
            set
            {
                if (_pviBDD.DateReceptionAop != value)
                {
                    _pviBDD.DateReceptionAop = value;
                    NotifyPropertyChanged("DateReceptionAOP");
                }
            }
        }

        public DateTime DateRefusAOP
        {
            get
            {
                return _pviBDD.DateRefusAop;
            }
            set
            {
                if (_pviBDD.DateRefusAop != value)
                {
                    _pviBDD.DateRefusAop = value;
                    NotifyPropertyChanged("DateRefusAop");
                }
            }
        }

        public DateTime DateSignature
        {
            get
            {
                return _pviBDD.DateSignatureFlux;
            }
            set
            {
                if (_pviBDD.DateSignatureFlux != value)
                {
                    _pviBDD.DateSignatureFlux = value;
                    NotifyPropertyChanged("DateSignature");
                }
            }
        }

        /// <summary>
        /// VirementCDC à envoyer lors de la PVI
        /// </summary>
        public VirementCDC VirementCDC
        {
            // Lazily creates an empty VirementCDC on first read, so the getter never returns null;
            // that creation raises no notification.
            get
            {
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

        /// <summary>
        /// Usager a utilisé lors de la PVI.
        /// </summary>
        public Usager Usager
        {
            // Same lazy creation as VirementCDC: the first read creates an empty Usager without
            // notifying.
            get
            {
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

        /// <summary>
        /// Mirrored into _docaactBDD.DosNum before the PVI row is updated.
        /// </summary>
        public decimal NumeroDossier
        {
            get
            {
                return _pviBDD.NumeroDossier;
            }
            set
            {
                if (_docaactBDD.DosNum != value)
                    _docaactBDD.DosNum = value;

                if (_pviBDD.NumeroDossier != value)
                {
                    _pviBDD.NumeroDossier = value;
                    NotifyPropertyChanged("NumeroDossier");
                }
            }
        }

        /// <summary>
        /// Mirrored into _docaactBDD.ActNum before the PVI row is updated.
        /// </summary>
        public decimal NumeroActe
        {
            get
            {
                return _pviBDD.NumeroActe;
            }
            set
            {
                if (_docaactBDD.ActNum != value)
                    _docaactBDD.ActNum = value;

                if (_pviBDD.NumeroActe != value)
                {
                    _pviBDD.NumeroActe = value;
                    NotifyPropertyChanged("NumeroActe");
                }
            }
        }

        public decimal Numero
        {
            get
            {
                return _pviBDD.Numero;
            }
            set
            {
                if (_pviBDD.Numero != value)
                {
                    _pviBDD.Numero = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }

        /// <summary>
        /// Stored as a decimal in _pviBDD and cast to EtatPvi. Other members compare states with
        /// &lt; and &gt;, so they rely on the enum's numeric order.
        /// </summary>
        [XmlIgnore]
        public EtatPvi Etat
        {
            get
            {
                return (EtatPvi)_pviBDD.Etat;
            }
            set
            {
                if (_pviBDD.Etat != (decimal)value)
                {
                    _pviBDD.Etat = (decimal)value;
                    NotifyPropertyChanged("Etat");
                    // Runs after the notification, on every real state change, so each transition
                    // is persisted without an explicit Save call.
                    SaveState();
                }
            }
        }


        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2007")]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2008")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2007")]
        [Libelle("Titre de la PVI")]
        public string Titre
        {
            get
            {
                return _pviBDD.Titre;
            }
            set
            {
                // Values longer than 30 characters are cut to their first 30 before being stored
                // in both rows. For example, a 35-character title keeps characters 0 to 29. Null
                // passes through unchanged.
                if (value != null)
                    if (value.Length > 30)
                        value = value.Substring(0, 30);

                if (_docaactBDD.Titre != value)
                    _docaactBDD.Titre = value;

                if (_pviBDD.Titre != value)
                {
                    _pviBDD.Titre = value;
                    NotifyPropertyChanged("Titre");
                }
            }
        }


        [XmlIgnore]
        public string Ruleset
        {
            get { return _ruleset; }
            set { _ruleset = value; }
        }

        /// <summary>
        /// Parses Version with int.Parse, which throws if Version is null or not a whole number.
        /// The setter stores the enum's numeric value as text through Version, so the Version
        /// notification fires.
        /// </summary>
        public VersionProjet VersionCH
        {
            get { return (VersionProjet)int.Parse(Version); }
            set { Version = ((int)value).ToString(); }
        }

        /// <summary>
        /// Date utilisé pour les filtres ARTCGI dans DepotPvi
        /// </summary>
        public DateTime DateFiltreArtcgi
        {
            // Read-only; it takes the declaration date straight from Formulaire2048.Liquidation.
            get { return Formulaire2048.Liquidation.DateDeclarationDefaultNow; }
        }

        [XmlIgnore]
        [DefaultValue("")]
        public string FluxSigne
        {
            // _fluxSigne holds base64 text. The getter decodes it as UTF-8 and the setter encodes
            // it, so "AB" is stored as "QUI=". The setter raises no notification.
            get
            {
                if (string.IsNullOrEmpty(_fluxSigne))
                    return string.Empty;
                else
                    return Encoding.UTF8.GetString(Convert.FromBase64String(_fluxSigne));
            }
            set
            {
                string base64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                if (base64String != _fluxSigne)
                {
                    _fluxSigne = base64String;
                }
            }
        }

        /// <summary>
        /// Accesseur pour enregistrer la base64 sans passer par l'encoding par défaut de l'application (UNICODE)
        /// </summary>
        [DefaultValue("")]
        public string Base64PVISigne
        {
            // Serialized in place of FluxSigne, which is XmlIgnore. It reads and writes the base64
            // field as is, so the signed flow round-trips without re-encoding. An empty field
            // reads as string.Empty.
            get
            {
                if (string.IsNullOrEmpty(_fluxSigne))
                    return string.Empty;
                else
                    return _fluxSigne;
            }
            set
            {
                if (_fluxSigne != value)
                    _fluxSigne = value;
            }
        }

        public decimal PrixDeVente
        {
            get
            {
                return _prixDeVente;
            }
            set
            {
                if (_prixDeVente != value)
                {
                    _prixDeVente = value;
                    NotifyPropertyChanged("PrixDeVente");
                }
            }
        }
        [XmlIgnore]
        public decimal PrixAcquisition
        {
            get
            {
                return _prixAcquisition;
            }
            set
            {
                if (_prixAcquisition != value)
                {
                    _prixAcquisition = value;
                    NotifyPropertyChanged("PrixAcquisition");
                }
            }
        }

        /// <summary>
        /// When the PDF is not external, every read recomputes the cost through CalculCout. With an
        /// external PDF, the stored _cout is returned as last set.
        /// </summary>
        public double Cout
        {
            get
            {
                if (!Formulaire2048.PdfExterne)
                {
                    double cout = this.CalculCout();
                    // double.MinValue is treated as "no result", so the previous cost is kept. A
                    // new value updates _cout and raises the notification for Cout_Total from
                    // inside the getter. The setter raises none.
                    if (cout != double.MinValue && _cout != cout)
                    {
                        _cout = cout;
                        NotifyPropertyChanged("Cout_Total");
                    }
                }
                return _cout;
            }
            set
            {
                _cout = value;
            }
        }

        /// <summary>
        /// Accesseur utilisé pour la sauvegarde des données en XML
        /// </summary>
        public string Cout_Total
        {
            // Formats the cost with two decimals and no digit grouping, using the US culture. For
            // example, 1234.5 becomes "1234.50".
            get
            {
                return Cout.ToString("#########0.00", Constantes.US_CULTURE);
            }
            set
            {
                double newCout;
                // Accepts exponents and thousands separators, so "1,234.50" parses to 1234.5. Text
                // that fails to parse is ignored. When the PDF is not external, the next read of
                // Cout can replace the assigned value with a fresh CalculCout result.
                if (double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, Constantes.US_CULTURE, out newCout))
                {
                    if (Cout != newCout)
                    {
                        Cout = newCout;
                        NotifyPropertyChanged("Cout_Total");
                    }
                }
            }
        }

        public bool Cout_Total_Nul
        {
            get
            {
                return _cout_Total_Nul;
            }
            set
            {
                if (value != _cout_Total_Nul)
                {
                    _cout_Total_Nul = value;
                    NotifyPropertyChanged("Cout_Total_Nul");
                }
            }
        }


        [XmlIgnore]
        public bool ExoAssociesResidencePrincipaleActif
        {
            get
            {
                // True only for the CERFA_2048_IMM_SD form with a declaration date on or after the
                // cut-off date in the code. If Formulaire2048 or Liquidation is null, the lifted
                // comparison yields false.
                return Cerfa == CERFA.CERFA_2048_IMM_SD &&
                       Formulaire2048?.Liquidation?.DateDeclarationDefaultNow >= new DateTime(2017,07,01);
            }
        }

        #region Virement

        [StringLengthValidator(7, RangeBoundaryType.Inclusive, 7, RangeBoundaryType.Inclusive,
            Ruleset = "Ruleset2007")]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2007")]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2008")]
        [XmlIgnore]
        [Libelle("Code Sages")]
        public string CodeSages
        {
            get { return _pviBDD.Sages; }
            // The comparison uses the incoming value before null is turned into an empty string.
            // Assigning null when "" is stored therefore rewrites "" and still notifies. Clearing
            // _libelleSages forces LibelleSages to look up the label again.
            set
            {
                if (_pviBDD.Sages != value)
                {
                    _pviBDD.Sages = value ?? string.Empty;
                    _libelleSages = null;
                    UpdateRuleset(string.Empty);
                    NotifyPropertyChanged("CodeSages");
                    NotifyPropertyChanged("LibelleSages");
                }
            }
        }

        /// <summary>
        /// Libelle du SAGES de l'acte du virement.
        /// </summary>
        [XmlIgnore]
        public string LibelleSages
        {
            // Lazily resolves the label through GetSagesMemeInactif and caches it. If no code is
            // found, the cache stays null and the lookup is retried on each read. The setter
            // discards its value.
            get
            {
                if (_libelleSages == null && !string.IsNullOrEmpty(_pviBDD.Sages))
                {
                    CodeSages sage = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(_pviBDD.Sages);

                    if (sage != null)
                        _libelleSages = sage.Nom;
                }

                return _libelleSages;
            }
            set
            {
                /* Description en lecture seule */
            }
        }

        #endregion Virement

        #endregion

        #region Méthodes overridées

        /// <summary>
        /// Also reports dirty when only the _pviBDD row is dirty. Setting false resets only the
        /// base flag, so the getter can still return true afterwards.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return base.IsDirty || _pviBDD.IsDirty();
            }
            set
            {
                base.IsDirty = value;
                OnIsDirtyChanged(value);
            }
        }

        /// <summary>
        /// IsLocked means Etat is past EnCoursDePreparation, so the PDF of a validated or later
        /// declaration is never cleared here.
        /// </summary>
        private void OnIsDirtyChanged(bool isDirty)
        {
            // Si il y a un changement de donnée, alors la signature n'est plus valide
            if (isDirty && !this.IsLocked && !Formulaire2048.PdfExterne)
                Formulaire2048.pdfBase64 = String.Empty;
        }

        public bool IsNew
        {
            get
            {
                return _pviBDD.IsNew();
            }
            set
            {
                _pviBDD.IsNew();
            }
        }

        /// <summary>
        /// Because this compares enum values, any state declared after EnCoursDePreparation locks
        /// the declaration.
        /// </summary>
        public bool IsLocked
        {
            get { return Etat > EtatPvi.EnCoursDePreparation; }
        }
        #endregion IDbPersistant

        #region IVirementContainer

        public bool CanPerformVirement()
        {
            return this.CanDemanderVirement;
        }

        /// <summary>
        /// Cancellation is allowed while a transfer is requested or in progress. It is also allowed
        /// when the declaration is back in preparation with a transfer number still attached.
        /// </summary>
        public bool CanCancelVirement()
        {
            return (Etat == EtatPvi.VirementDemande || Etat == EtatPvi.VirEnCours) || (Etat == EtatPvi.EnCoursDePreparation && NumeroVirement > 0);
        }

        public bool HasVirement()
        {
            return this.NumeroVirement > 0;
        }

        /// <summary>
        /// Changing the number drops the cached controller, so the next read of
        /// IVirementContainer.Virement loads the transfer that matches the new number.
        /// </summary>
        [XmlIgnore]
        public decimal NumeroVirement
        {
            get
            {
                return _pviBDD.VirNum;
            }
            set
            {
                if (_pviBDD.VirNum != value)
                {
                    _virement = null;

                    _pviBDD.VirNum = value;
                    NotifyPropertyChanged("NumeroVirement");
                }
            }
        }

        [XmlIgnore]
        VirementControleur IVirementContainer.Virement
        {
            // Loaded on demand only when a number is set, after casting the decimal number to int.
            // Otherwise it returns null, or whatever UpdateVirementState last cached.
            get
            {
                if ((_virement == null) && (NumeroVirement > 0))
                    _virement = VirementControleur.GetVirement((int)NumeroVirement);

                return _virement;
            }
        }

        /// <summary>
        /// Caches the supplied controller and returns the result of Save on every path.
        /// </summary>
        public bool UpdateVirementState(VirementControleur virement)
        {
            _virement = virement;

            // With no transfer number or no controller, the state falls back to PVIValidee; the
            // Etat setter persists this through SaveState before Save runs. If the state is
            // already PVIValidee, control continues to the checks below.
            if (NumeroVirement == 0 || virement == null)
            {
                if (Etat != EtatPvi.PVIValidee)
                {
                    this.Etat = EtatPvi.PVIValidee;
                    return Save();
                }
            }

            // This branch requires a transfer number, a controller whose state is Envoyee, and a
            // current state of PVIValidee. For example, number 12 with a sent transfer stamps the
            // request date (written directly to the row, with no notification) and moves the state
            // to VirementDemande.
            if (virement != null && NumeroVirement > 0 && (Etat == EtatPvi.PVIValidee && Etat <= EtatPvi.ReceptionAvisOpererNegatif) && virement.EtatVirement == EtatVirement.Envoyee)
            {
                _pviBDD.DateDemandeVirement = DateTime.Now;
                this.Etat = EtatPvi.VirementDemande;
                return Save();
            }

            return Save();
        }

        /// <summary>
        /// Fills a new transfer with this declaration's number, SAGES code, request date,
        /// responsible person, title and amount. Reading Cout here can recompute the amount first.
        /// </summary>
        void IVirementContainer.PrepareNewVirement(VirementControleur virement)
        {
            virement.NumeroDocumentParent = this.NumeroDocument;
            virement.Virement.Code_Sages = CodeSages;
            virement.Virement.Date = DateDemandeVirement;
            virement.Virement.Responsable = Responsable;
            virement.Virement.Libelle = Titre;
            virement.Virement.Montant = Cout;
        }

        #endregion IVirementContainer

        #region ICodeSagesContainer Members

        /// <summary>
        /// Returns false when there is no row, and otherwise the row's own answer.
        /// </summary>
        public bool IsSPFToujoursActif()
        {
            if (_pviBDD == null || !_pviBDD.IsSPFToujoursActif())
                return false;
            else
                return true;
        }

        /// <summary>
        /// Fonction de correction d'une fusion SPF. Le code SAGES passé en paramètre correspond au code SAGES corrigé.
        /// </summary>
        public void CorrectionFusionSpfPendantDepot(string CodeSagesCorrigé = null)
        {
            // Without an argument, the current code is replaced by the one GetSages returns, if
            // any. That result becomes the corrected code, so the later comparison in the switch
            // finds them equal.
            if (null == CodeSagesCorrigé)
            {
                CodeSages sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(CodeSages);
                if (null != sages)
                    CodeSages = sages.Code;

                CodeSagesCorrigé = CodeSages;
            }
            else
                CodeSages = CodeSagesCorrigé;

            // Early states simply save the corrected code. States already validated, sent or filed
            // are moved to ReceptionAvisOpererNegatif so a new transfer can be requested. The code
            // was already reassigned above, so the inner ifs only act if that assignment changed
            // it.
            switch (Etat)
            {
                case EtatPvi.EnCoursDePreparation:
                case EtatPvi.VirementDemande:
                case EtatPvi.PreuveDeVirementAttenteRecue:
                case EtatPvi.VirEnCours:
                case EtatPvi.PreuveDeViremenRecue:
                case EtatPvi.ReceptionAvisOpererNegatif:
                    // PVI créée, sauvegardée ou rejetée
                    if (CodeSages != CodeSagesCorrigé)
                        CodeSages = CodeSagesCorrigé;
                    this.Save();
                    break;
                case EtatPvi.PVIValidee:
                case EtatPvi.PVIEnvoyee:
                case EtatPvi.Depose:
                    // on doit creer un virement pour annuler l'ancien spf et demander un nouveau
                    if (CodeSages != CodeSagesCorrigé)
                        CodeSages = CodeSagesCorrigé;
                    this.Etat = EtatPvi.ReceptionAvisOpererNegatif;
                    this.Save();
                    break;
                // For any other state the new code stays in memory but nothing is saved.
                default:
                    break;
            }
        }

        #endregion ICodeSagesContainer Members

        #region Méthodes dépendantes rilieu pvi nouvelle et ancienne

        /// <summary>
        /// Permet de savoir si l'AO peut importer des données à partir du fichier XML
        /// </summary>
        /// <returns></returns>
        public bool CanImportAO()
        {
            // Import is allowed only while a transfer has been requested or its proof is awaited.
            return Etat == EtatPvi.PreuveDeVirementAttenteRecue || Etat == EtatPvi.VirementDemande;
        }

        /// <summary>
        /// PVI: Coté ordinateur, la demande de virement est possible si la PVI est validée et que le virement n'est pas refusé
        /// </summary>
        public bool CanDemanderVirement
        {
            // Relies on enum order: allowed from PVIValidee up to but excluding
            // ReceptionAvisOpererNegatif.
            get { return Etat >= EtatPvi.PVIValidee && Etat < EtatPvi.ReceptionAvisOpererNegatif; }
        }

        public bool CanConsulterVirement
        {
            // Relies on enum order: every state from VirementDemande onward allows the transfer to
            // be viewed.
            get { return Etat >= EtatPvi.VirementDemande; }
        }

        /// <summary>
        /// PVI : condition pour laquelle le formulaire est validé
        /// </summary>
        public bool CanValider
        {
            // Both branches require a state before PVIValidee and either validation under the
            // current Ruleset or ExonerationTotal. VersionCH parses Version, so a non-numeric
            // Version throws here.
            get
            {
                // Spéciale mrj CH sinon l'application plante car il n'y a pas de bouton valider 2007 affiché
                if ((int)this.VersionCH == (int)VersionProjet.Version2005)
                {
                    return Etat < EtatPvi.PVIValidee && (ValidItem.IsValidObject(this, Ruleset) || this.ExonerationTotal);
                }
                else
                {
                    // Outside Version2005, a negative fraction also blocks validation.
                    return Etat < EtatPvi.PVIValidee &&
                        !HasFractionNegative() &&
                        (ValidItem.IsValidObject(this, Ruleset) || this.ExonerationTotal);
                }
            }
        }


        /// <summary>
        /// Maps the numeric state to an icon index through the enum helper.
        /// </summary>
        public int GetStateIcon()
        {
            return EnumTools.GetIconIndexOfEnum(typeof(EtatPvi), (int)Etat);
        }

        #region Méthodes de l'onglet immeuble

        /// <summary>
        /// The instance created when BienCede is null is replaced at once by the argument, so the
        /// result is always bienCede, including null.
        /// </summary>
        public void AjouterImmeuble(DesignationBienType bienCede)
        {
            if (Formulaire2048.BienCede == null)
                Formulaire2048.BienCede = new DesignationBienType();

            Formulaire2048.BienCede = bienCede;
        }

        /// <summary>
        /// Converts the stored property with the PlusValue import type and replaces any property
        /// already designated.
        /// </summary>
        public void ImporterImmeubleWinnot(Bien desaact)
        {
            Formulaire2048.BienCede = Teleactes.Business.WinnotExchange.WinnotDataImporter.Desaact2DesignationBien(
                desaact, Teleactes.Business.WinnotExchange.WinnotDataImporter.ImportType.PlusValue);
        }

        public void RetirerImmeuble()
        {
            if (Formulaire2048.BienCede != null)
                Formulaire2048.BienCede = null;
        }

        #endregion

        #region Méthodes de l'onglet identification du cédant

        /// <summary>
        /// Duplicates are detected by Identifiant only. A person with an empty identifier is always
        /// added, while a second person with the same non-empty identifier is ignored and changes
        /// nothing.
        /// </summary>
        public void AjouterCedantPersonnePhysique(PersonnePhysiqueType personne)
        {
            bool pasDeDoublon = false;

            if (!string.IsNullOrEmpty(personne.Identifiant))
            {
                pasDeDoublon = !Formulaire2048.Cedant.CedantPersonnePhysique.Any(p => p.Identifiant == personne.Identifiant);
            }
            else
            {
                pasDeDoublon = true;
            }

            if (pasDeDoublon)
            {
                Formulaire2048.Cedant.CedantPersonnePhysique.Add(personne);
                // Par défaut on coche représentant accrédité, il sera déchoché si le pays institutionnel n'existe pas
                Formulaire2048.Cedant.DispenseDeRepresentantAccredite = !this.ShouldHaveRepresentantAccredite(
                                Formulaire2048.Cedant.Adresse.Libelle_pays);
                UpdateCodePays();
            }
        }

        /// <summary>
        /// There is a single slot for a legal-entity seller, so a new entity replaces the old one
        /// without any duplicate check. The representative flag and country code are then
        /// recomputed, as for a natural person.
        /// </summary>
        public void AjouterCedantPersonneMorale(PersonneMoraleType personne)
        {
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                Formulaire2048.Cedant.CedantPersonneMorale = new PersonneMoraleType();

            Formulaire2048.Cedant.CedantPersonneMorale = personne;
            // Par défaut on coche représentant accrédité, il sera déchoché si le pays institutionnel n'existe pas
            Formulaire2048.Cedant.DispenseDeRepresentantAccredite = !this.ShouldHaveRepresentantAccredite(
                                Formulaire2048.Cedant.Adresse.Libelle_pays);
            UpdateCodePays();
        }

        /// <summary>
        /// Derives the country code from the seller address's country label. It runs after each
        /// seller change so ComplementsPvi follows the address.
        /// </summary>
        public void UpdateCodePays()
        {
            ComplementsPvi.CodePays =
                   Pays.GetCodePays(Formulaire2048.Cedant.Adresse.Libelle_pays);
        }

        public void RetirerCedantPersonnePhysique(PersonnePhysiqueType personne)
        {
            if (Formulaire2048.Cedant.CedantPersonnePhysique.Contains(personne))
                Formulaire2048.Cedant.CedantPersonnePhysique.Remove(personne);

            // SirenApe is cleared only once no seller of either kind remains.
            if (Formulaire2048.Cedant.CedantPersonneMorale == null &&
                Formulaire2048.Cedant.CedantPersonnePhysique.Count == 0)
                Formulaire2048.Cedant.SirenApe = null;

            UpdateCodePays();
        }

        public void RetirerCedantPersonneMorale()
        {
            if (Formulaire2048.Cedant.CedantPersonneMorale == null)
                return;

            // SirenApe is cleared only when its Immatriculation matches the entity being removed.
            if (Formulaire2048.Cedant.CedantPersonneMorale.Immatriculation == Formulaire2048.Cedant.SirenApe.Immatriculation)
                Formulaire2048.Cedant.SirenApe = null;

            Formulaire2048.Cedant.CedantPersonneMorale = null;
            UpdateCodePays();
        }

        /// <summary>
        /// After the list is emptied, the shares are recalculated so the totals reflect having no
        /// associates. The notification on Cedant refreshes whatever is bound to "Associes".
        /// </summary>
        public void RetirerAssocies()
        {
            Formulaire2048.AssociesPresents.Associes.Clear();
            Formulaire2048.AssociesPresents.CalculerParts(ExoAssociesResidencePrincipaleActif, ConstantesPvi.CECountryExtension2007);
            Formulaire2048.Cedant.NotifyPropertyChanged("Associes");
        }

        #endregion

        #region Méthodes de l'onglet identification de l'acquereur

        /// <summary>
        /// Uses the same duplicate rule as for sellers, but updates neither the representative flag
        /// nor the country code.
        /// </summary>
        public void AjouterAcquereurPersonnePhysique(PersonnePhysiqueType personne)
        {
            bool pasDeDoublon = false;

            if (!string.IsNullOrEmpty(personne.Identifiant))
            {
                pasDeDoublon = !Formulaire2048.Cession.AcquereurPersonnePhysique.Any(p => p.Identifiant == personne.Identifiant);
            }
            else
            {
                pasDeDoublon = true;
            }

            if (pasDeDoublon)
                Formulaire2048.Cession.AcquereurPersonnePhysique.Add(personne);
        }

        #endregion

        #endregion
    }
}
