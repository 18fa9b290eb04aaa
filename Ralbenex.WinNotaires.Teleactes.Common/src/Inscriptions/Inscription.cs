/*
 * Models a mortgage registration slip for XML serialisation. Inscription is the root: it owns a
 * filing header and a formality, marks itself dirty on every property notification, and checks the
 * secured debt and the parties against a ruleset chosen per format. The formality gathers the
 * secured debt, creditors, debtors, encumbered properties, rights and two texts. One of those
 * texts, TexteBorr, keeps raw XML and reparses it on each edit. CreanceGarantieType supplies its
 * figures as invariant-culture strings, and CoutInscription only stores the cost figures.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Xml;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    /// <summary>The secured debt of a mortgage registration: security name, capital, due date, rate, accessories, rechargeable sum.</summary>
    [Serializable, XmlType(TypeName = "Creance_Garantie_Type")]
    public class CreanceGarantieType
    {
        public string NomSurete { get; set; } = string.Empty;
        /// <summary>
        /// Amounts and rate are decimals that start at 0, and HasDefaultValue reads 0 as not
        /// entered.
        /// </summary>
        public decimal MontantPret { get; set; }
        /// <summary>
        /// A date stays DateTime.MinValue while unset; that value means absent both in
        /// HasDefaultValue and in InsertParagrapheDerniereEcheance.
        /// </summary>
        public DateTime DateExigibilite { get; set; }
        public DateTime DateDerniereEcheance { get; set; }
        public decimal TauxInteret { get; set; }
        public decimal MontantAccessoires { get; set; }
        public decimal MontantSommeRechargeable { get; set; }

        /// <summary>The amounts as the flux writes them: two decimals and a dot.</summary>
        [XmlIgnore] public string MontantPret_ForValidationAndSerializationOnly { get { return Montant(MontantPret); } }
        [XmlIgnore] public string MontantAccessoires_ForValidationAndSerializationOnly { get { return Montant(MontantAccessoires); } }
        [XmlIgnore] public string MontantSommeRechargeable_ForSerialisationOnly { get { return Montant(MontantSommeRechargeable); } }
        /// <summary>
        /// Four decimals with at least one integer digit: 3.5 gives "3.5000" and 0.25 gives
        /// "0.2500".
        /// </summary>
        [XmlIgnore] public string TauxInteret_ForValidationAndSerializationOnly { get { return TauxInteret.ToString("#0.0000", CultureInfo.InvariantCulture); } }

        /// <summary>
        /// The invariant culture gives a dot whatever the machine's culture. For example 1234.5
        /// becomes "1234.50" and 0 becomes "0.00", with no thousands separator.
        /// </summary>
        private static string Montant(decimal value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>True while nothing has been entered.</summary>
        public bool HasDefaultValue()
        {
            // The last instalment's date is not checked, so a debt with only that date filled
            // still counts as holding default values.
            return string.IsNullOrEmpty(NomSurete) && MontantPret == 0m && MontantAccessoires == 0m && TauxInteret == 0m
                && MontantSommeRechargeable == 0m && DateExigibilite == DateTime.MinValue;
        }
    }
}

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    /// <summary>The filing header of a mortgage registration slip.</summary>
    [Serializable, XmlType(TypeName = "Depot_Inscription_Type")]
    public class DepotInscription
    {
        private ActionCHType _actionCH;
        private DisposantBeneficiaireType _personnes;

        /// <summary>
        /// This lazy getter, like the ones below, creates the part on first read, so a caller never
        /// sees null. Assigning null only makes the next read build a fresh, empty part.
        /// </summary>
        public ActionCHType ActionCH
        {
            get { return _actionCH ?? (_actionCH = new ActionCHType()); }
            set { _actionCH = value; }
        }

        public NatureFormaliteInscription NatureFormalite { get; set; }
        public DateTime DateActe { get; set; }
        public DateTime DateEffet { get; set; }
        public bool Charges { get; set; }
        public string DomicileElu { get; set; } = string.Empty;

        public DisposantBeneficiaireType Personnes
        {
            get { return _personnes ?? (_personnes = new DisposantBeneficiaireType()); }
            set { _personnes = value; }
        }

        public bool IsRefusPrealable { get; set; }
        public string RefusAnnee { get; set; } = string.Empty;
        public string RefusNumero { get; set; } = string.Empty;
        public string RefusCode { get; set; } = string.Empty;
    }

    /// <summary>
    /// The deed text of a registration slip (bordereau), kept as its XML: the notary's seal and signature images and
    /// the conformity certificate are written into it before signing.
    /// </summary>
    [Serializable]
    public class TexteBorr
    {
        /// <summary>
        /// Root element name. The initial XML is an empty element of this name, so the Fill methods
        /// work before any FromString.
        /// </summary>
        public const string IdNoeud = "texte-borr";
        private string _xml = "<" + IdNoeud + "/>";

        /// <summary>
        /// The version is held beside the XML, not inside it, and FromString leaves it at its 2009
        /// default.
        /// </summary>
        public VersionProjet Version { get; set; } = VersionProjet.Version2009;

        public static TexteBorr FromString(string xml)
        {
            var doc = new XmlDocument { XmlResolver = null };
            try
            {
                doc.LoadXml(xml);
            }
            catch (Exception ex)
            {
                // Any parse failure, malformed text included, is rethrown as a plain Exception
                // whose message starts with a fixed prefix.
                throw new Exception("Texte Bordereau Xml : " + ex.Message);
            }
            // Only the root element's markup is kept, so an XML declaration or nodes outside the
            // root are dropped. The root's name is not checked.
            return new TexteBorr { _xml = doc.DocumentElement.OuterXml };
        }

        public void FillImageSceau(byte[] image)
        {
            // A null image writes an empty element rather than removing it. Otherwise the bytes go
            // in as Base64 text.
            SetElement("image-sceau", image == null ? string.Empty : Convert.ToBase64String(image), false);
        }

        public void FillImageSignature(byte[] image)
        {
            SetElement("image-signature", image == null ? string.Empty : Convert.ToBase64String(image), false);
        }

        public void FillCertificatConformite()
        {
            // The paragraph is passed as markup, so it becomes a child element rather than escaped
            // text.
            SetElement("certificat-conformite",
                "<Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.</Paragraphe>",
                true);
        }

        /// <summary>
        /// Each call reparses the stored XML, then writes it back. The first direct child whose
        /// local name matches is replaced in place, whatever its namespace. When there is none, a
        /// new element in the root's namespace is added at the end. So calling FillImageSceau twice
        /// keeps a single image-sceau, and the order of the first calls decides the order of the
        /// new elements.
        /// </summary>
        private void SetElement(string name, string content, bool xmlContent)
        {
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(_xml);
            XmlNode node = doc.DocumentElement.SelectSingleNode("*[local-name()='" + name + "']");
            if (node == null)
                node = doc.DocumentElement.AppendChild(doc.CreateElement(name, doc.DocumentElement.NamespaceURI));
            // InnerXml parses the content as markup and throws if it is not well-formed. InnerText
            // stores it escaped as text.
            if (xmlContent) node.InnerXml = content; else node.InnerText = content;
            _xml = doc.DocumentElement.OuterXml;
        }

        public override string ToString()
        {
            return _xml;
        }
    }

    /// <summary>The formality of a registration slip: debt secured, creditors, debtors, encumbered buildings, rights and texts.</summary>
    [Serializable, XmlType(TypeName = "Formalite_Inscription_Type")]
    public class FormaliteInscription
    {
        /// <summary>
        /// These parts are created on first read by the getters below, unlike CreanceGarantie,
        /// which can be null and is checked before use.
        /// </summary>
        private Redacteur _redacteur;
        private PartiesInscriptionCollection _creanciers;
        private PartiesInscriptionCollection _debiteurs;
        private ImmeubleTypeCollection _immeubles;
        private Droits2008Collection _droits2008;
        private TexteInscription _texteInscription;
        private TexteBorr _texteBorr;

        public Redacteur Redacteur
        {
            get { return _redacteur ?? (_redacteur = new Redacteur()); }
            set { _redacteur = value; }
        }

        /// <summary>The secured debt; null once removed (RetirerCreance).</summary>
        public CreanceGarantieType CreanceGarantie { get; set; } = new CreanceGarantieType();

        public PartiesInscriptionCollection Creanciers
        {
            get { return _creanciers ?? (_creanciers = new PartiesInscriptionCollection()); }
            set { _creanciers = value; }
        }

        public PartiesInscriptionCollection Debiteurs
        {
            get { return _debiteurs ?? (_debiteurs = new PartiesInscriptionCollection()); }
            set { _debiteurs = value; }
        }

        public ImmeubleTypeCollection ImmeubleGreveCollection
        {
            get { return _immeubles ?? (_immeubles = new ImmeubleTypeCollection()); }
            set { _immeubles = value; }
        }

        public Droits2008Collection Droits2008
        {
            get { return _droits2008 ?? (_droits2008 = new Droits2008Collection()); }
            set { _droits2008 = value; }
        }

        public TexteInscription TexteInscription
        {
            get { return _texteInscription ?? (_texteInscription = new TexteInscription()); }
            set { _texteInscription = value; }
        }

        public TexteBorr TexteBorr
        {
            get { return _texteBorr ?? (_texteBorr = new TexteBorr()); }
            set { _texteBorr = value; }
        }

        /// <summary>How the last instalment is stated (0: due date only, 1: with the last instalment's date).</summary>
        public int OptionEcheance { get; set; }

        /// <summary>Puts the last instalment's date into the secured-debt paragraph when the option asks for it.</summary>
        public void InsertParagrapheDerniereEcheance()
        {
            // Returns with no change when the option is 0, when the debt has been removed or when
            // its last instalment date is unset. Any option value other than 0 counts as asking
            // for the date.
            if (OptionEcheance == 0 || CreanceGarantie == null || CreanceGarantie.DateDerniereEcheance == DateTime.MinValue)
                return;
            // Replaces the whole secured-debt paragraph of the normalised part with one page-1
            // paragraph holding the date as two-digit day, two-digit month and four-digit year.
            TexteInscription.PartieNormalisee.CreanceGarantie = XmlSerialization.LoadFromString<Paragraphes>(
                "<Paragraphes><Paragraphe page=\"1\">Date de dernière échéance : "
                + CreanceGarantie.DateDerniereEcheance.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "</Paragraphe></Paragraphes>");
        }
    }

    /// <summary>
    /// Base of a mortgage registration (InscriptionHypothecaire): filing header, formality, the signature fragment
    /// written after the formality, the dirty flag and the per-version validations its subclass extends.
    /// </summary>
    [Serializable]
    public class Inscription : NotifyPropertyChangeBase
    {
        private DepotInscription _depot;
        private FormaliteInscription _formalite;
        private bool _isDirty;

        [XmlElement("depot")]
        public DepotInscription Depot
        {
            // The getter creates a header without notifying, so merely reading it does not mark
            // the slip dirty; only the setter does.
            get { return _depot ?? (_depot = new DepotInscription()); }
            set { _depot = value; NotifyPropertyChanged("Depot"); }
        }

        /// <summary>The prior refusal of the filing (year, number, code), kept on its depot part; the 2009 writer reads it here.</summary>
        [XmlIgnore] public bool IsRefusPrealable { get { return Depot.IsRefusPrealable; } set { Depot.IsRefusPrealable = value; } }
        /// <summary>
        /// These pass-throughs write straight to Depot, so changing them raises no notification and
        /// leaves IsDirty as it was.
        /// </summary>
        [XmlIgnore] public string RefusAnnee { get { return Depot.RefusAnnee; } set { Depot.RefusAnnee = value; } }
        [XmlIgnore] public string RefusNumero { get { return Depot.RefusNumero; } set { Depot.RefusNumero = value; } }
        [XmlIgnore] public string RefusCode { get { return Depot.RefusCode; } set { Depot.RefusCode = value; } }

        [XmlElement("formalite")]
        public FormaliteInscription Formalite
        {
            get { return _formalite ?? (_formalite = new FormaliteInscription()); }
            set { _formalite = value; NotifyPropertyChanged("Formalite"); }
        }

        /// <summary>The signature XML fragment, written raw after the formality.</summary>
        [XmlIgnore]
        public string Signature { get; set; }

        /// <summary>The signer's indications (name and quality) shown with the signature.</summary>
        public string IndicationsSignature { get; set; }

        /// <summary>
        /// Not serialised. The setter assigns the flag directly, so a caller can clear it without
        /// raising a notification.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        protected override void NotifyPropertyChanged(string propertyName)
        {
            // The flag is set before the base raises the event, so handlers already read IsDirty
            // as true.
            _isDirty = true;
            base.NotifyPropertyChanged(propertyName);
        }

        protected void NotifyPropertyChanged<T>(Expression<Func<T>> property)
        {
            // Turns () => Depot into "Depot". A body that is not a plain member access, such as a
            // boxing conversion when T is object and the property is a value type, gives an empty
            // name but still marks the slip dirty.
            var member = property.Body as MemberExpression;
            NotifyPropertyChanged(member == null ? string.Empty : member.Member.Name);
        }

        /// <summary>
        /// All four formats check the same parts, and Validate2009Regul reuses Ruleset2009. The
        /// methods are virtual so that a subclass can add its own rules.
        /// </summary>
        public virtual void Validate2007(ValidationResults results) { ValidateParts(results, "Ruleset2007"); }
        public virtual void Validate2008(ValidationResults results) { ValidateParts(results, "Ruleset2008"); }
        public virtual void Validate2009(ValidationResults results) { ValidateParts(results, "Ruleset2009"); }
        public virtual void Validate2009Regul(ValidationResults results) { ValidateParts(results, "Ruleset2009"); }

        /// <summary>Runs the attribute rules of the secured debt and of each party for the ruleset.</summary>
        private void ValidateParts(ValidationResults results, string ruleset)
        {
            // A removed (null) debt is skipped, while the party lists come from lazy getters and
            // are never null. Properties, rights and texts are not checked here.
            if (Formalite.CreanceGarantie != null)
                results.AddAllResults(ValidationFactory.CreateValidatorFromAttributes(typeof(CreanceGarantieType), ruleset).Validate(Formalite.CreanceGarantie));
            // The validator is built from each party's runtime type, so attributes declared on a
            // derived party type are applied too.
            foreach (var partie in Formalite.Creanciers)
                results.AddAllResults(ValidationFactory.CreateValidatorFromAttributes(partie.GetType(), ruleset).Validate(partie));
            foreach (var partie in Formalite.Debiteurs)
                results.AddAllResults(ValidationFactory.CreateValidatorFromAttributes(partie.GetType(), ruleset).Validate(partie));
        }
    }

    /// <summary>The cost of a registration: extensions, mortgage tax, bond fee, registrar's fee, penalties and their total.</summary>
    [Serializable]
    public class CoutInscription
    {
        /// <summary>A standard loan (not a bond): the bond fee is then nil.</summary>
        public bool PretStandard { get; set; } = true;
        /// <summary>
        /// These are plain stored figures: the total in Cout is set by whoever fills this object,
        /// not derived from the others here.
        /// </summary>
        public double CoutProrogation { get; set; }
        public double CoutHypotheques { get; set; }
        public double CoutObligation { get; set; }
        public double CoutSalaireConservateur { get; set; }
        public double CoutPenalites { get; set; }
        public double Cout { get; set; }
    }
}
