/*
 * Holds the data of a 2048 declaration form as an XML-serializable, bindable object graph. It has
 * one property per form section (drafter, transferor, transferred property and tax sections), and
 * each carries validation attributes for Ruleset2007, Ruleset2008 and Ruleset2009. Most section
 * getters create an empty child object on first read, so callers and the serializer usually get a
 * non-null section. Most setters raise PropertyChanged only when the value actually changes.
 * TypeDeclaration combines three flags into one TypeDeclaration2048IMM value; it computes them
 * from section contents, or takes the stored Declaration* properties when PdfExterne is set. A
 * BindingList-based collection of IdentificationAssociesSociete adds element-wise equality.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;

using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// Form root: each section property maps to a named XML element, and its validator attributes
    /// select which rules apply per ruleset.
    /// </summary>
    [Serializable]
    public class Formulaire2048 : ComparableType<Formulaire2048>, INotifyPropertyChanged
    {

        #region Elements de la partie I - Rédacteur d'acte.

        /// <summary>
        /// Null until RedacteurActe is first read or explicitly assigned.
        /// </summary>
        private RedacteurPviType _redacteurActe;

        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("redacteur-acte")]
        public RedacteurPviType RedacteurActe
        {
            get
            {
                // Lazy creation means reading the property never returns null, even right after
                // null was assigned to it.
                if (_redacteurActe == null)
                    _redacteurActe = new RedacteurPviType();
                return _redacteurActe;
            }
            set
            {
                // Uses the type's == operator, so an assignment it considers equal keeps the
                // current instance and raises no event.
                if (!(_redacteurActe == value))
                {
                    _redacteurActe = value;
                    NotifyPropertyChanged("RedacteurActe");
                }
            }
        }

        #endregion

        #region Elements de la partie II - Cédant

        /// <summary>
        /// Backing field for the transferor, also read directly by RepresentantAccredite so that
        /// property does not trigger lazy creation.
        /// </summary>
        private Cedant _cedant;

        /// <summary>
        /// Lot 1 (Partie II)
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("cedant")]
        public Cedant Cedant
        {
            get
            {
                // A first read creates an empty Cedant, so code such as IsCedantResidentFrance can
                // dereference it without a null check.
                if (_cedant == null)
                    _cedant = new Cedant();
                return _cedant;
            }
            set
            {
                if (!(_cedant == value))
                {
                    _cedant = value;
                    NotifyPropertyChanged("Cedant");
                }
            }
        }

        /// <summary>
        /// Lot 2 et 2' (Partie II)
        /// <para>Correspond à l'élément "representant-accredite" au niveau de la racine</para>
        /// <para>Déplacé à l'intérieur du Cédant</para>
        /// </summary>
        [Obsolete("Utiliser la propriété de l'objet Cedant")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("representant-accredite")]
        [Libelle("Représentant accrédité du cédant")]
        public RepresentantAccredite RepresentantAccredite
        {
            get
            {
                // Reads the field rather than Cedant, so with no transferor yet this returns null
                // instead of creating one.
                return _cedant?.RepresentantAccredite;
            }
            set
            {
                // With no Cedant created yet, the assigned value is not stored anywhere; no
                // PropertyChanged is raised by this setter in either case.
                if (_cedant != null)
                    _cedant.RepresentantAccredite = value;
            }
        }


        #endregion

        #region Elements de la partie III - Biens cédés

        /// <summary>
        /// Fallback value returned by AttestationSignature whenever the stored text is blank.
        /// </summary>
        public const string AttestationSignatureDefault = "-";

        /// <summary>
        /// Starts at the fallback so a new form already has a non-blank attestation.
        /// </summary>
        private string _attestationSignature = AttestationSignatureDefault;

        /// <summary>
        /// Created eagerly here, and again by the TFCTC getter if the property is later set to
        /// null.
        /// </summary>
        private TFCTC _tfctc = new TFCTC();

        private TCTNRC _tctnrc = new TCTNRC();

        /// <summary>
        /// Unlike most sections, no instance is created on read; it stays null until assigned.
        /// </summary>
        private DesignationBienType _bienCede;

        /// <summary>
        /// #SICT C01_372
        /// </summary>
        [StringLengthValidator(1, 300, Ruleset = "Ruleset2007")]
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlElement("attestation-signature")]
        public string AttestationSignature
        {
            get
            {
                // Whitespace-only text counts as blank: a stored "   " or "" is read back as "-",
                // while " x" is returned unchanged.
                if (string.IsNullOrEmpty(_attestationSignature) || string.IsNullOrEmpty(_attestationSignature.Trim()))
                {
                    return AttestationSignatureDefault;
                }

                return _attestationSignature;
            }
            set
            {
                // Compares against the raw stored value, not the getter result, so assigning ""
                // while the field holds "-" still raises the event even though the getter keeps
                // returning "-".
                if (_attestationSignature != value)
                {
                    _attestationSignature = value;
                    NotifyPropertyChanged("AttestationSignature");
                }
            }
        }

        /// <summary>
        /// Lot 5 (Partie III)
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("bien-cede")]
        public DesignationBienType BienCede
        {
            get
            {
                // May return null; GetCodeSages checks for that before delegating.
                return _bienCede;
            }
            set
            {
                if (!(_bienCede == value))
                {
                    _bienCede = value;
                    NotifyPropertyChanged("BienCede");
                }
            }
        }

        /// <summary>
        /// Lots 3a, 3b, 3c, 3d, 3e (Partie III) - #SICT F04_372
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("cession")]
        public RenseignementsCession Cession
        {
            get
            {
                // Same lazy pattern: the first read creates an empty RenseignementsCession.
                if (_cession == null)
                    _cession = new RenseignementsCession();
                return _cession;
            }
            set
            {
                if (!(_cession == value))
                {
                    _cession = value;
                    NotifyPropertyChanged("Cession");
                }
            }
        }

        /// <summary>
        /// Lot 8' (Partie III)
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("origine-propriete")]
        [Libelle("Origine de propriété")]
        public OrigineProprieteType OriginePropriete
        {
            get
            {
                // First read creates an empty OrigineProprieteType.
                if (_originePropriete == null)
                    _originePropriete = new OrigineProprieteType();
                return _originePropriete;
            }
            set
            {
                if (!(_originePropriete == value))
                {
                    _originePropriete = value;
                    NotifyPropertyChanged("OriginePropriete");
                }
            }
        }

        /// <summary>
        /// Backing fields for the Partie III properties above and below; all but _cessionParSociete
        /// are filled lazily by their getters.
        /// </summary>
        private RenseignementsCession _cession;

        private OrigineProprieteType _originePropriete;

        /// <summary>
        /// TypeDeclaration looks only at the first fraction of this collection when deciding
        /// whether a PVI declaration exists.
        /// </summary>
        private PlusValueFractionCollection _plusValueDetail;

        private PlusValueTotale _plusValueTotale;

        private CessionParSocieteType _cessionParSociete;

        private LiquidationDroitsType _liquidation;

        /// <summary>
        /// Lot 8a, 8b, 8c, 8d, 8e, 8f (Partie III)
        /// </summary>
        [ObjectCollectionValidator(typeof(PlusValueFraction), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(PlusValueFraction), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(PlusValueFraction), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("plus-value-detail")]
        [Libelle("Plus-value")]
        public PlusValueFractionCollection PlusValueDetail
        {
            get
            {
                // The first read creates an empty collection, so Count can be checked without a
                // null test.
                if (_plusValueDetail == null)
                    _plusValueDetail = new PlusValueFractionCollection();

                return _plusValueDetail;
            }
            set
            {
                if (_plusValueDetail != value)
                {
                    _plusValueDetail = value;

                    NotifyPropertyChanged("PlusValueDetail");
                }
            }
        }

        /// <summary>
        /// Lot 9 (Partie III)
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("plus-value-totale")]
        public PlusValueTotale PlusValueTotale
        {
            get
            {
                // First read creates an empty PlusValueTotale.
                if (_plusValueTotale == null)
                    _plusValueTotale = new PlusValueTotale();
                return _plusValueTotale;
            }
            set
            {
                if (!(_plusValueTotale == value))
                {
                    _plusValueTotale = value;
                    NotifyPropertyChanged("PlusValueTotale");
                }
            }
        }

        /// <summary>
        /// Lot 10 (Partie III)
        /// </summary>
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("cession-par-societe")]
        public CessionParSocieteType CessionParSociete
        {
            get
            {
                // Returns null until assigned; the section has no NotNullValidator, so it may stay
                // absent.
                return _cessionParSociete;
            }
            set
            {
                if (!(_cessionParSociete == value))
                {
                    _cessionParSociete = value;
                    NotifyPropertyChanged("CessionParSociete");
                }
            }
        }

        /// <summary>
        /// <para>Lot 11 (Partie III)</para>
        /// <para>#SICT R02_1253</para>
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("liquidation")]
        public LiquidationDroitsType Liquidation
        {
            get
            {
                // First read creates a LiquidationDroitsType.
                if (_liquidation == null)
                    _liquidation = new LiquidationDroitsType();
                return _liquidation;
            }
            set
            {
                if (!(_liquidation == value))
                {
                    _liquidation = value;
                    NotifyPropertyChanged("Liquidation");
                }
            }
        }

        /// <summary>
        /// <para>Lot 18 (Partie III)</para>
        /// <para>#SICT R02_1259</para>
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("elements-TFCTC")]
        public TFCTC TFCTC
        {
            get
            {
                // Recreated if the property was set to null, keeping TypeDeclaration's
                // TFCTC.HasDefaultValues access non-null.
                if (_tfctc == null)
                    _tfctc = new TFCTC();
                return _tfctc;
            }
            set
            {
                if (!(_tfctc == value))
                {
                    _tfctc = value;
                    NotifyPropertyChanged("TFCTC");
                }
            }
        }

        /// <summary>
        /// <para>Lot 19 (Partie III)</para>
        /// <para>#SICT R02_1259</para>
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("elements-TCTNRC")]
        public TCTNRC TCTNRC
        {
            get
            {
                // Recreated on read after a null assignment, as for TFCTC.
                if (_tctnrc == null)
                    _tctnrc = new TCTNRC();
                return _tctnrc;
            }
            set
            {
                if (!(_tctnrc == value))
                {
                    _tctnrc = value;
                    NotifyPropertyChanged("TCTNRC");
                }
            }
        }

        /// <summary>
        /// Filled lazily by AssociesPresents.
        /// </summary>
        private AssociesPresents _associesPresents;

        /// <summary>
        /// Lot 20 (Partie III)
        /// </summary>
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("associes-presents")]
        [Libelle("Associés présents")]
        public AssociesPresents AssociesPresents
        {
            get
            {
                // First read creates an empty AssociesPresents.
                if (_associesPresents == null)
                    _associesPresents = new AssociesPresents();
                return _associesPresents;
            }
            set
            {
                if (!(_associesPresents == value))
                {
                    _associesPresents = value;
                    NotifyPropertyChanged("AssociesPresents");
                }
            }
        }

        /// <summary>
        /// Filled lazily; TypeDeclaration reads this section too, so computing the declaration type
        /// can create it.
        /// </summary>
        private ImpotSocieteNonResidenteType _impotSocieteNonResidente;

        /// <summary>
        /// Lot 21 (Partie III)
        /// </summary>
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("impot-societe-non-residente")]
        public ImpotSocieteNonResidenteType ImpotSocieteNonResidente
        {
            get
            {
                // Creation on read lets TypeDeclaration access PrixCession without a null check.
                if (_impotSocieteNonResidente == null)
                    _impotSocieteNonResidente = new ImpotSocieteNonResidenteType();
                return _impotSocieteNonResidente;
            }
            set
            {
                if (!(_impotSocieteNonResidente == value))
                {
                    _impotSocieteNonResidente = value;
                    NotifyPropertyChanged("ImpotSocieteNonResidente");
                }
            }
        }

        #endregion

        #region Type de déclaration

        /// <summary>
        /// Indique le type de formulaire 2048 à envoyer à l'enregistrement
        /// </summary>
        public ZalsaRen.WinNotaires.Common.Teleactes.TypeDeclaration2048IMM TypeDeclaration
        {
            // Read-only and recomputed on every access; it is not cached and raises no
            // PropertyChanged when its inputs change.
            get
            {
                // All three flags start false, so when none is set the result is
                // TypeDeclaration2048IMM._. Each of the seven other combinations maps to one
                // value. For example, PVI and TFCTC set without TCTNRC gives PVITFCTC, and only
                // TCTNRC gives TCTNRC.
                bool declarationPVI = false;
                bool declarationTFCTC = false;
                bool declarationTCTNRC = false;

                // Without an external PDF, the flags are derived from the form data; with one, the
                // stored Declaration* properties are used instead.
                if (PdfExterne == false)
                {

                    // The Count > 0 test guards the [0] index. Only the first fraction's
                    // Brute.PrixCession is examined; later fractions do not affect the result.
                    bool existePrixCessionPVI = false;
                    if (this.PlusValueDetail.Count > 0 && this.PlusValueDetail[0].Brute.PrixCession.IsNullOrEmptyOrZero() == false)
                    {
                        existePrixCessionPVI = true;
                    }

                    // PVI applies when a Liquidation exists and a transfer price is set either on
                    // the first plus-value fraction or on the non-resident company tax section.
                    // Reading ImpotSocieteNonResidente here creates that section if it did not
                    // exist.
                    declarationPVI =
                        this.Liquidation != null
                        && (existePrixCessionPVI ||
                            this.ImpotSocieteNonResidente.PrixCession.IsNullOrEmptyOrZero() == false);

                    // TFCTC requires non-default section values, a liquidation and a land transfer
                    // price. If BaseTaxable is null, the ?. chain yields a null bool?, and null ==
                    // false is false, so the flag stays false.
                    declarationTFCTC =
                       !this.TFCTC.HasDefaultValues
                       && this.TFCTC.Liquidation != null
                       && (this.TFCTC.BaseTaxable?.PrixCessionTerrain.IsNullOrEmptyOrZero()) == false;

                    // Same three conditions as TFCTC, applied to the TCTNRC section, with the same
                    // null handling on BaseTaxable.
                    declarationTCTNRC =
                        !this.TCTNRC.HasDefaultValues
                        && this.TCTNRC.Liquidation != null
                        && (this.TCTNRC.BaseTaxable?.PrixCessionTerrain.IsNullOrEmptyOrZero()) == false;

                }
                else
                {
                    // portée du 2048 dans le message XML = format PDF
                    declarationPVI = DeclarationPVI;
                    // The stored flags are taken as-is, without checking them against the section
                    // contents.
                    declarationTFCTC = DeclarationTFCTC;
                    declarationTCTNRC = DeclarationTCTNRC;
                }

                // Renvoie le type du 2048
                if (declarationTFCTC == false && declarationPVI == true && declarationTCTNRC == false) return TypeDeclaration2048IMM.PVI;
                else if (declarationTFCTC == true && declarationPVI == false && declarationTCTNRC == false) return TypeDeclaration2048IMM.TFCTC;
                else if (declarationTFCTC == true && declarationPVI == true && declarationTCTNRC == false) return TypeDeclaration2048IMM.PVITFCTC;
                else if (declarationTFCTC == false && declarationPVI == false && declarationTCTNRC == true) return TypeDeclaration2048IMM.TCTNRC;
                else if (declarationTFCTC == false && declarationPVI == true && declarationTCTNRC == true) return TypeDeclaration2048IMM.PVI_TCTNRC;
                else if (declarationTFCTC == true && declarationPVI == false && declarationTCTNRC == true) return TypeDeclaration2048IMM.TFCTC_TCTNRC;
                else if (declarationTFCTC == true && declarationPVI == true && declarationTCTNRC == true) return TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC;
                else return TypeDeclaration2048IMM._;
            }

        }

        /// <summary>
        /// TypeDeclaration reads this flag only when PdfExterne is true; otherwise it derives the
        /// PVI flag from section data.
        /// </summary>
        private bool _declarationPVI = false;
        public bool DeclarationPVI
        {
            get { return _declarationPVI; }
            set
            {
                if (!(_declarationPVI == value))
                {
                    _declarationPVI = value;
                    NotifyPropertyChanged("DeclarationPVI");
                }
            }
        }

        /// <summary>
        /// Used by TypeDeclaration only in external-PDF mode, like DeclarationPVI.
        /// </summary>
        private bool _declarationTFCTC = false;
        public bool DeclarationTFCTC
        {
            get { return _declarationTFCTC; }
            set
            {
                if (!(_declarationTFCTC == value))
                {
                    _declarationTFCTC = value;
                    NotifyPropertyChanged("DeclarationTFCTC");
                }
            }
        }

        /// <summary>
        /// Used by TypeDeclaration only in external-PDF mode, like DeclarationPVI.
        /// </summary>
        private bool _declarationTCTNRC = false;
        public bool DeclarationTCTNRC
        {
            get { return _declarationTCTNRC; }
            set
            {
                if (!(_declarationTCTNRC == value))
                {
                    _declarationTCTNRC = value;
                    NotifyPropertyChanged("DeclarationTCTNRC");
                }
            }
        }

        #endregion

        #region PdfExterne

        /// <summary>
        /// Starts as an empty string; unlike the other properties, its setter raises no
        /// PropertyChanged.
        /// </summary>
        private string _pdfBase64 = "";
        public string pdfBase64
        {
            get { return _pdfBase64; }
            set { _pdfBase64 = value; }
        }

        private bool _pdfExterne = false;
        /// <summary>
        /// Switches TypeDeclaration between data-derived flags and the three stored Declaration*
        /// flags.
        /// </summary>
        public bool PdfExterne
        {
            get { return _pdfExterne; }
            set
            {
                if (!(_pdfExterne == value))
                {
                    _pdfExterne = value;
                    NotifyPropertyChanged("PdfExterne");
                }
            }
        }

        #endregion

        #region PropertyChanged

        /// <summary>
        /// Raised by NotifyPropertyChanged with the name of the changed property, for data-binding
        /// listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name passed must match the property name exactly, or bound listeners will not
        /// refresh the right property.
        /// </summary>
        protected void NotifyPropertyChanged(String propertyName)
        {
            // With no subscribers the event is null, so the check avoids invoking a null delegate.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Teste si le cédant est résident en france
        /// </summary>
        public bool IsCedantResidentFrance()
        {
            // Starts empty so that a transferor without an address is reported as non-resident.
            string strPays = string.Empty;

            // Cedant is created on demand by its getter, so only Adresse needs a null check.
            if (this.Cedant.Adresse != null)
                strPays = this.Cedant.Adresse.Libelle_pays;

            // The country label is compared case-insensitively with "FRANCE" through
            // EqualsIgnoreCase. "France" matches, while any other label such as "Belgique" returns
            // false.
            if (strPays.EqualsIgnoreCase("FRANCE"))
                return true;

            return false;
        }

        /// <summary>
        /// Retourne le SAGES pour les besoins EDNo
        /// </summary>
        public string GetCodeSages()
        {
            // With no transferred property assigned, returns an empty string instead of calling
            // into a null BienCede.
            if (BienCede == null)
                return string.Empty;
            else
                return BienCede.GetCodeSages();
        }

        /// <summary>
        /// OptionalField lets binary deserialization of a stream without this field succeed,
        /// leaving it at its default. The initializer value equals DateTime.MinValue, which is the
        /// same as the type default.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private DateTime _dateEffetTFCTC = new DateTime();

        /// <summary>
        /// #SICT R01_402SD
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "DateEffetTFCTC")]
        [Libelle("Date effet de la TFCTC")]
        public DateTime DateEffetTFCTC
        {
            get
            {
                // Returns DateTime.MinValue until a date is assigned.
                return _dateEffetTFCTC;
            }
            set
            {
                // DateTime compares by value, so assigning an equal date raises no event.
                if (_dateEffetTFCTC != value)
                {
                    _dateEffetTFCTC = value;
                    NotifyPropertyChanged("DateEffetTFCTC");
                }
            }
        }
    }
    /// <summary>
    /// Bindable list whose equality is based on its contents rather than on instance identity.
    /// </summary>
    [Serializable]
    public class IdentificationAssociesSocieteCollection : BindingList<IdentificationAssociesSociete>
    {

        /// <summary>
        /// Hides the BindingList indexer with one of the same element type; reads and writes go
        /// straight to the base list.
        /// </summary>
        new public IdentificationAssociesSociete this[int index]
        {
            get { return (IdentificationAssociesSociete)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Two collections are equal when they hold the same number of elements and each pair at
        /// the same index is equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // BindingList defines no == operator, so this is a reference check that short-circuits
            // comparing a list with itself.
            if (this == obj)
            {
                return true;
            }

            // Any other type, including a plain BindingList of the same elements, makes the result
            // false.
            IdentificationAssociesSocieteCollection other = obj as IdentificationAssociesSocieteCollection;
            if (other == null)
            {
                return false;
            }

            // Differing counts fail early, which also makes the indexed loop below safe for both
            // lists.
            if (this.Count != other.Count)
            {
                return false;
            }

            // The comparison depends on order: [a, b] against [b, a] returns false even though the
            // elements are the same.
            for (int index = 0; index < this.Count; index++)
            {
                if (this[index].Equals(other[index]) == false)
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
