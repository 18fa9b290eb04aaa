/*
 * Holds one transfer request as an XML-serializable, bindable object written under the root
 * element "Virement". Properties marked XmlElement make up that document, while the XmlIgnore
 * properties carry runtime state such as the linked stored record, version, file paths and flags.
 * The amount is kept in one double and exposed twice: Montant serves code and binding, and
 * Montant_ForValidationOnly is the US-culture string that is serialized and checked by the
 * attribute validators. Validator attributes are grouped into rulesets named Ruleset2005 and
 * Ruleset2007, and Validate adds two cross-field rules to Ruleset2007 only. Several setters raise
 * PropertyChanged, and Equals compares the nested Affaire and recipient list before the scalar
 * fields.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Virement
{
    using System;
    using System.Globalization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using ZalsaRen.Common;
    using ZalsaRen.Common.Validation.Validators;
    using ZalsaRen.WinNotaires.Data;
    using ZalsaRen.WinNotaires.Business;
    using System.Xml;
    using ZalsaRen.WinNotaires.Common;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using ZalsaRen.Common.Validation;
    [Serializable]
    [HasSelfValidationAttribute]
    [XmlRoot(ElementName = "Virement", IsNullable = false)]
    [XmlType("Virement")]
    public class DemandeDeVirement : INotifyPropertyChanged
    {
        #region setter / getter

        #region CQ00046738
        /// <summary>
        /// Linked stored record for this request; it is excluded from XML and is not compared by
        /// Equals.
        /// </summary>
        private ZalsaRen.WinNotaires.Business.Ddevir demandevirementBDD;

        [XmlIgnore]
        public ZalsaRen.WinNotaires.Business.Ddevir _demandeVirementBDD
        {
            get { return demandevirementBDD; }
            set { demandevirementBDD = value; }
        }
        #endregion

        private ZalsaRen.WinNotaires.Common.Teleactes.VersionVirement _versionVirement;
        [XmlIgnore]
        public ZalsaRen.WinNotaires.Common.Teleactes.VersionVirement VersionVirement
        {
            get { return _versionVirement; }
            set { _versionVirement = value; }
        }

        /// <summary>
        /// This property and the other XmlIgnore properties are neither written nor read by
        /// XmlSerializer, so a request read back from XML has them at their defaults.
        /// </summary>
        private string _DossierZipFileName;
        [XmlIgnore]
        public string DossierZipFileName
        {
            get { return _DossierZipFileName; }
            set { _DossierZipFileName = value; }
        }

        private bool _IsVirementModeDegrade;
        [XmlIgnore]
        public bool IsVirementModeDegrade
        {
            get { return _IsVirementModeDegrade; }
            set { _IsVirementModeDegrade = value; }
        }


        private string _RepertoireModeDegrade;
        [XmlIgnore]
        public string RepertoireModeDegrade
        {
            get { return _RepertoireModeDegrade; }
            set { _RepertoireModeDegrade = value; }
        }

        /// <summary>
        /// The constructor sets this to true, and XmlSerializer builds instances through that
        /// constructor, so deserialized requests also start with IsNew true.
        /// </summary>
        private bool _IsNew;
        [XmlIgnore]
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        private string _TempXmlFile;
        [XmlIgnore]
        public string TempXmlFile
        {
            get { return _TempXmlFile; }
            set { _TempXmlFile = value; }
        }

        /// <summary>
        /// These four numbers have no XmlElement attribute, so XmlSerializer writes them under
        /// their property names; a value of 0 is still written.
        /// </summary>
        private int _NumeroDeDocument;
        public int NumeroDeDocument
        {
            get { return _NumeroDeDocument; }
            set { _NumeroDeDocument = value; }
        }

        private int _NumeroDeVirement;
        public int NumeroDeVirement
        {
            get { return _NumeroDeVirement; }
            set { _NumeroDeVirement = value; }
        }

        private int _NumeroDeDossier;
        public int NumeroDeDossier
        {
            get { return _NumeroDeDossier; }
            set { _NumeroDeDossier = value; }
        }

        private int _NumeroDActe;
        public int NumeroDActe
        {
            get { return _NumeroDActe; }
            set { _NumeroDActe = value; }
        }

        /// <summary>
        /// Starts at the construction time, but DataType "date" writes only the date part, so a
        /// request read back from XML has midnight as its time of day.
        /// </summary>
        private DateTime _DateDeCreation = DateTime.Now;
        [XmlElement(IsNullable = false, DataType = "date")]
        public DateTime DateDeCreation
        {
            get { return _DateDeCreation; }
            set { _DateDeCreation = value; }
        }

        private bool _IsVirementManuel;
        [XmlIgnore]
        public bool IsVirementManuel
        {
            get 
            { 
                return _IsVirementManuel; }
            set 
            { 
                // Raises the event on every assignment, even when the value does not change.
                _IsVirementManuel = value;
                NotifyPropertyChanged("IsVirementManuel");
            }
        }

        private EtatVirement _Etat;
        [XmlIgnore]
        public EtatVirement Etat
        {
            get { return _Etat; }
            set { _Etat = value; }
        }
        /// <summary>
        /// Single backing value shared by Montant and Montant_ForValidationOnly, so a change
        /// through either one is seen by both.
        /// </summary>
        private double montant;
        /// <summary>
        /// Montant du virement
        /// </summary>
        [XmlIgnore]
        public double Montant
        {
            get { return montant; }
            set {
                // Rounds to two decimals before comparing, so assigning 10.456 stores 10.46, and a
                // later assignment of 10.4649, which also rounds to 10.46, raises no event.
                if (montant != Math.Round(value, 2))
                {
                    montant = Math.Round(value, 2);
                    NotifyPropertyChanged("Montant");
                }
            }
        }

        /// <summary>
        /// In both rulesets the text must not be "0.00" and must be 1 to 10 digits, a dot and
        /// exactly 2 digits, so "1234.50" passes while "0.00", "-5.00" and "5.5" fail.
        /// </summary>
        [DomainValidator(new object[] { "0.00" }, MessageTemplate = "Doit être différent de zéro", Ruleset = "Ruleset2005", Negated = true)]
        [DomainValidator(new object[] { "0.00" }, MessageTemplate = "Doit être différent de zéro", Ruleset = "Ruleset2007", Negated = true)]
        [RegexValidator(@"^[0-9]{1,10}\.[0-9]{2}$", MessageTemplate = "numérique avec 10 entiers, un point décimal et 2 décimales.", Ruleset = "Ruleset2005")]
        [RegexValidator(@"^[0-9]{1,10}\.[0-9]{2}$", MessageTemplate = "numérique avec 10 entiers, un point décimal et 2 décimales.", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "montant", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Montant_ForValidationOnly
        {
            get
            {
                // The US culture gives a dot separator whatever the machine culture, and the
                // format always keeps two decimals: 5 gives "5.00", and 5.125 gives "5.125", which
                // the two-decimal regex does not match.
                return montant.ToString("0.00############", Constantes.US_CULTURE);
            }
            set
            {
                double montantDemande = 0;
                // NumberStyles.Any accepts thousands separators, so "1,234.50" parses to 1234.5;
                // text that does not parse leaves the amount unchanged with no error, and unlike
                // Montant this path does not round.
                if (double.TryParse(value,NumberStyles.Any, Constantes.US_CULTURE, out montantDemande))
                {
                    if (montant != montantDemande)
                    {
                        montant = montantDemande;
                        NotifyPropertyChanged("Montant");
                    }
                }
            }
        }

        private string libelle = "";
        /// <summary>
        /// Ruleset2005 accepts an empty label, while Ruleset2007 requires 1 to 62 characters and
        /// the regex: at most one leading space, then a character other than a space, then any
        /// allowed characters including spaces.
        /// </summary>
        [StringLengthValidator(0, RangeBoundaryType.Inclusive, 62, RangeBoundaryType.Inclusive, MessageTemplate = "Chaîne de caractères comprise 0 et 62 caractères.", Ruleset = "Ruleset2005")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 62, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2007")]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "libelle", Form = System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")]
        public string Libelle 
        {
            get { return libelle; }
            set 
            { 
                // Stores any value, null included, and raises the event even when the text is
                // unchanged.
                libelle = value;
                NotifyPropertyChanged("Libelle");
            }
        }

        /// <summary>
        /// Starts at the construction time; DataType "date" means only the date part goes into the
        /// XML.
        /// </summary>
        private DateTime date = DateTime.Now;
        [NotNullValidator(MessageTemplate = "Doit être non nul", Ruleset = "Ruleset2005")]
        [NotNullValidator(MessageTemplate = "Doit être non nul", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "date", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified,DataType="date")]
        public DateTime Date 
        {
            get { return date; }
            set
            {
                // DateTime.MinValue, the default of DateTime, is ignored, so an unset date cannot
                // overwrite the current one; an unchanged value raises no event.
                if (value != DateTime.MinValue && date != value)
                {
                    date = value;
                    NotifyPropertyChanged("Date");
                }
            }
        }

        private string _code_sages = string.Empty;
        /// <summary>
        /// Ruleset2005 only limits the length to 7; the Ruleset2007 validators skip an empty
        /// string, so an empty code passes them, and Validate then requires at least one recipient.
        /// </summary>
        [StringLengthValidator(0, RangeBoundaryType.Inclusive, 7, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2005", MessageTemplate = "Chaîne de caractères comprise 0 et 7 caractères.")]
        [StringLengthIgnoreEmptyStringValidator(1, 7, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", Ruleset = "Ruleset2007", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlElement(ElementName = "cd_sages", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [DefaultValue("")]
        public string Code_Sages
        {
            get { return _code_sages; }
            set 
            {
                if (_code_sages != value)
                {
                    // Null is stored as an empty string, so Rg112Valide can compare the field with
                    // string.Empty.
                    _code_sages = value ?? string.Empty;
                    // The event for Code_Sages is raised before LibelleSages is updated, so
                    // handlers of this event still read the previous label.
                    NotifyPropertyChanged("Code_Sages");

                    // Looks up the label for the new code; a code with no match clears
                    // LibelleSages.
                    CodeSages codeSage = CodeSages.GetSages(_code_sages);
                    if (codeSage != null)
                        LibelleSages = codeSage.Nom;
                    else
                        LibelleSages = string.Empty;
                }
            }
        }

        /// <summary>
        /// Label derived from Code_Sages; it is not serialized and not compared by Equals, and the
        /// next change of Code_Sages overwrites any value set directly.
        /// </summary>
        private string _libelleSages = string.Empty;
        [XmlIgnore]
        public string LibelleSages
        {
            get { return _libelleSages; }
            set
            {
                if (_libelleSages != value)
                {
                    _libelleSages = value;
                    NotifyPropertyChanged("LibelleSages");
                }
            }
        }

        private string nom_affaire = "";
        /// <summary>
        /// With DefaultValue(""), XmlSerializer omits the element while the value is the empty
        /// string.
        /// </summary>
        [XmlElement(ElementName = "nom_affaire", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue("")]
        public string Nom_affaire 
        {
            get { return nom_affaire; }
            set 
            { 
                nom_affaire = value;
                NotifyPropertyChanged("Nom_affaire");
            }
        }
        

        private string numero_compte = "";
        /// <summary>
        /// Only digits are allowed in Ruleset2007; an empty value skips the check, and no length
        /// limit is applied.
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]*$", MessageTemplate = "Seuls les Caractères numériques sont autorisés", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "numero_compte", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue("")]
        public string Numero_compte 
        { 
            get { return numero_compte; }
            set 
            { 
                numero_compte = value;
                NotifyPropertyChanged("Numero_compte");
            }
        }

        private string responsable = "";
        /// <summary>
        /// The character rule applies only in Ruleset2007; Ruleset2005 puts no check on this field.
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "responsable", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue("")]
        public string Responsable 
        {
            get { return responsable; }
            set 
            { 
                responsable = value;
                NotifyPropertyChanged("Responsable");
            }
        }

        private DestinataireTypeCollection destinataireCollection;
        /// <summary>
        /// XmlElement on a collection writes each recipient as its own repeated "destinataire"
        /// element with no wrapper element.
        /// </summary>
        [XmlElement(Type = typeof(DestinataireType), ElementName = "destinataire", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DestinataireTypeCollection DestinataireCollection
        {
            get
            {
                // Created on first read, so callers such as Rg112Valide and Equals never receive
                // null.
                if (destinataireCollection == null)
                    destinataireCollection = new DestinataireTypeCollection();
                return destinataireCollection;
            }
            set { destinataireCollection = value; }
        }
        /// <summary>
        /// XmlSerializer calls this method, named after the property, to decide whether to write
        /// it; it reads the field so the check does not create a list, and an empty list writes no
        /// element.
        /// </summary>
        public bool ShouldSerializeDestinataireCollection()
        {
            return (destinataireCollection != null && destinataireCollection.Count > 0);
        }

        private AffaireType affaire;
        [XmlElement(Type = typeof(AffaireType), ElementName = "affaire", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AffaireType Affaire
        {
            // Never returns null: assigning null only causes a new empty AffaireType to be created
            // on the next read, so the "affaire" element is always written.
            get { return affaire ?? (affaire = new AffaireType()); }
            set { affaire = value; }
        }

        private string memo = string.Empty;
        /// <summary>
        /// Ruleset2007 allows 1 to 250 characters and the character rule, but both checks skip an
        /// empty memo; the setter raises no event.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 250, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
        [XmlElement(ElementName = "memo", IsNullable = false)]
        [System.ComponentModel.DefaultValue("")]
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        #endregion

        #region Equality

        public override bool Equals(object obj)
        {
            DemandeDeVirement virementCourant = obj as DemandeDeVirement;
            if (virementCourant == null)
            {
                return false;
            }

            // If Fonctions.AreComparable rejects the pair, the requests differ; otherwise
            // AffaireType.Equals decides.
            if (Fonctions.AreComparable(this.Affaire, virementCourant.Affaire))
            {
                if (Affaire != null && !Affaire.Equals(virementCourant.Affaire))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // The recipient lists are compared by DestinataireTypeCollection.Equals, which checks
            // the items in order.
            if (Fonctions.AreComparable(this.DestinataireCollection, virementCourant.DestinataireCollection))
            {
                if (DestinataireCollection != null && !DestinataireCollection.Equals(virementCourant.DestinataireCollection))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // Both Montant and its string form are compared. The linked stored record, the two
            // IsVirementModeDegrade and RepertoireModeDegrade values, TempXmlFile and LibelleSages
            // are left out of this list.
            if (Code_Sages != virementCourant.Code_Sages ||
                Date != virementCourant.Date ||
                DateDeCreation != virementCourant.DateDeCreation ||
                DossierZipFileName != virementCourant.DossierZipFileName ||
                Etat != virementCourant.Etat ||
                IsNew != virementCourant.IsNew ||
                IsVirementManuel != virementCourant.IsVirementManuel ||
                Libelle != virementCourant.Libelle ||
                Memo != virementCourant.Memo ||
                Montant != virementCourant.Montant ||
                Montant_ForValidationOnly != virementCourant.Montant_ForValidationOnly ||
                Nom_affaire != virementCourant.Nom_affaire ||
                Numero_compte != virementCourant.Numero_compte ||
                NumeroDActe != virementCourant.NumeroDActe ||
                NumeroDeDocument != virementCourant.NumeroDeDocument ||
                NumeroDeDossier != virementCourant.NumeroDeDossier ||
                NumeroDeVirement != virementCourant.NumeroDeVirement ||
                Responsable != virementCourant.Responsable ||
                VersionVirement != virementCourant.VersionVirement)
                return false;
            else
                return true;
        }

        #endregion

        public DemandeDeVirement()
            : base()
        {
            _IsNew = true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode (); 
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing while no handler is attached to PropertyChanged.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

        }

        #endregion


        #region Validation

        /// <summary>
        /// L’une des deux balises code_sages et destinataires doit obligatoirement être remplie.
        /// </summary>
        /// <returns></returns>
        private bool Rg112Valide()
        {
            // Reading DestinataireCollection creates an empty list when none exists, so Count is
            // safe. For example, an empty code with zero recipients fails, and a filled code or
            // one or more recipients passes.
            if (_code_sages==string.Empty && DestinataireCollection.Count==0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 	Exclusivité entre présence de la balise personne physique et balise personne morale.
        /// </summary>
        /// <returns></returns>
        private bool Rg113Valide()
        {
            // Both parts being non-empty fails, and both being empty passes; the Affaire getter
            // ensures Affaire is never null here.
            if (!Affaire.Personne_physique.IsEmpty() && !Affaire.Personne_morale.IsEmpty())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This rule runs only under Ruleset2007, so Ruleset2005 validation skips both checks. Each
        /// failed rule adds two results, one per property involved, so both fields are flagged; the
        /// Rg113 results target Affaire rather than this request.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2007")]
        public void Validate(ValidationResults results)
        {
            if (!Rg112Valide())
            {
                results.AddResult(new ValidationResult("L’une des deux balises « code Sages » et « destinataires » doit obligatoirement être remplie.", this, "Code_Sages", null, null));
                results.AddResult(new ValidationResult("L’une des deux balises « code Sages » et « destinataires » doit obligatoirement être remplie.", this, "DestinataireCollection", null, null));
            }
            if (!Rg113Valide())
            {
                results.AddResult(new ValidationResult("Exclusivité entre présence de la balise personne physique et balise personne morale. (Les deux restants facultatifs).", Affaire, "Personne_morale", null, null));
                results.AddResult(new ValidationResult("Exclusivité entre présence de la balise personne physique et balise personne morale. (Les deux restants facultatifs).", Affaire, "Personne_physique", null, null));  
            }
            
        }

        #endregion
    }
}
