/*
 * Models the "requisition" XML flux and the checks it must pass before it is sent. XmlSerializer
 * maps RequisitionHF to the root element, with nested demandeur, cout and periode-certification
 * blocks and repeated immeuble and personne elements. The validation attributes and ValidateObjet
 * state the rules under the "Ruleset2009" ruleset. Child blocks and collections are created on
 * first read, so a fresh requisition serializes with empty blocks rather than nulls. Setters that
 * notify also set IsDirty. Equality compares values down to the nested blocks, while hash codes
 * use only a few fields, so equal objects always share a hash.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Requisition
{
    /// <summary>The office asking for the land-registry information: name, town and CRPCEN number.</summary>
    [Serializable]
    public partial class DemandeurType
    {
        /// <summary>
        /// Under Ruleset2009 the name must be non-null and 1 to 100 characters long, so the empty
        /// default fails and an unfilled demandeur is reported rather than sent blank.
        /// </summary>
        [XmlElement("nom")]
        [NotNullValidator(Ruleset = "Ruleset2009")]
        [StringLengthValidator(1, 100, Ruleset = "Ruleset2009")]
        public string Nom { get; set; } = string.Empty;

        /// <summary>
        /// Must be 1 to 60 characters long under Ruleset2009, so the empty default fails here too.
        /// </summary>
        [XmlElement("commune")]
        [StringLengthValidator(1, 60, Ruleset = "Ruleset2009")]
        public string Commune { get; set; } = string.Empty;

        /// <summary>
        /// Must be exactly five ASCII digits: "01234" passes, while "1234", "123456" or "12 34"
        /// fail with "Cinq chiffres".
        /// </summary>
        [XmlElement("crpcen")]
        [RegexValidator("^[0-9]{5}$", MessageTemplate = "Cinq chiffres", Ruleset = "Ruleset2009")]
        public string Crpcen { get; set; } = string.Empty;

        /// <summary>
        /// Two demandeurs are equal when name, town and CRPCEN are the same strings, compared
        /// ordinally and case-sensitively; null or any other type is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as DemandeurType;
            return other != null && other.Nom == Nom && other.Commune == Commune && other.Crpcen == Crpcen;
        }

        /// <summary>
        /// Hashing on the CRPCEN alone agrees with Equals, since equal demandeurs share it, and a
        /// null CRPCEN hashes like an empty one. The property is settable, so changing it changes
        /// the hash of an object already held in a hash-based set.
        /// </summary>
        public override int GetHashCode()
        {
            return (Crpcen ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>The cost of the requisition: its total and whether postal fees apply.</summary>
    [Serializable]
    public class CoutType
    {
        /// <summary>
        /// The number itself is never written; XmlSerializer goes through the string property
        /// below, which fixes the format.
        /// </summary>
        [XmlIgnore]
        public double Total { get; set; }

        /// <summary>The total as the flux writes it: a number with two decimals and a dot.</summary>
        [XmlElement("total")]
        [RegexValidator(@"^[0-9]+\.[0-9]{2}$", MessageTemplate = "Montant avec deux décimales", Ruleset = "Ruleset2009")]
        public string Total_ForValidationAndSerializationOnly
        {
            // The invariant culture keeps the dot whatever the machine's settings: 12.5 gives
            // "12.50" and 7.256 gives "7.26". A negative total comes out with a minus sign, which
            // the regex above rejects.
            get { return Total.ToString("0.00", CultureInfo.InvariantCulture); }
            // On reading, null or empty gives 0 and "12.50" gives 12.5 under any culture; text
            // that is not a number makes double.Parse throw a FormatException while the XML is
            // read.
            set { Total = string.IsNullOrEmpty(value) ? 0d : double.Parse(value, CultureInfo.InvariantCulture); }
        }

        [XmlElement("frais-correspondance")]
        public bool Frais_correspondance { get; set; }

        /// <summary>
        /// Totals are compared as exact doubles, so 0.1 + 0.2 and 0.3 count as different amounts.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as CoutType;
            return other != null && other.Total == Total && other.Frais_correspondance == Frais_correspondance;
        }

        public override int GetHashCode()
        {
            return Total.GetHashCode();
        }
    }

    /// <summary>The period the certification covers: from its starting point on.</summary>
    [Serializable]
    public partial class PeriodeCertificationType
    {
        /// <summary>
        /// The "date" data type writes only the day (yyyy-MM-dd) and drops the time.
        /// </summary>
        [XmlElement("point-depart", DataType = "date")]
        public DateTime Point_depart { get; set; }

        /// <summary>
        /// XmlSerializer calls this through the ShouldSerialize naming convention. While
        /// Point_depart holds default(DateTime), as SetDefaultValuePointDepart leaves it, the
        /// point-depart element is left out entirely.
        /// </summary>
        public bool ShouldSerializePoint_depart()
        {
            return Point_depart != default(DateTime);
        }

        /// <summary>
        /// Equality rests on the starting point alone, so two periods with no starting point are
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as PeriodeCertificationType;
            return other != null && other.Point_depart == Point_depart;
        }

        public override int GetHashCode()
        {
            return Point_depart.GetHashCode();
        }
    }

    /// <summary>
    /// A requisition of land-registry information ("hors formalité"): the office asking, the
    /// land-registry office asked, the properties and persons concerned, the period and the cost.
    /// </summary>
    [Serializable, XmlRoot(ElementName = "requisition", IsNullable = false)]
    [HasSelfValidation]
    public partial class RequisitionHF : INotifyPropertyChanged, Interfaces.IRequisitionHF
    {
        /// <summary>
        /// Starts false and is exposed only through a getter, so only this class or a derived one
        /// can change it; when true it lifts the rule in ValidateObjet.
        /// </summary>
        protected bool _IsReqHFComplementaireSeule;
        /// <summary>
        /// Backing fields for the lazy getters below: each stays null until its first read creates
        /// an empty instance.
        /// </summary>
        private ImmeubleTypeCollection _immeubles;
        private PersonneTypeCollection _personnes;
        private DemandeurType _demandeur;
        private CoutType _cout;
        private PeriodeCertificationType _periode;
        private ActionCHType _actionCh;
        /// <summary>
        /// Both start empty rather than null, so the change checks in the setters and the
        /// comparisons in Equals see a string from the outset.
        /// </summary>
        private string _codeSages = string.Empty;
        private string _titre = string.Empty;

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of binary serialization of this
        /// [Serializable] object; XmlSerializer writes no events.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// DateTime.Today has a zero time, which matches the date-only element it is written to.
        /// </summary>
        public RequisitionHF()
        {
            DateCreation = DateTime.Today;
        }

        /// <summary>
        /// Chaining to the parameterless constructor keeps DateCreation set for this overload too.
        /// </summary>
        public RequisitionHF(Int32 numeroDossier, Int32 numeroActe)
            : this()
        {
            NumeroDossier = numeroDossier;
            NumeroActe = numeroActe;
        }

        /// <summary>
        /// IsDirty is set before the event is raised, so a handler that reads it already sees the
        /// change. Copying the delegate to a local stops a handler that unsubscribes between the
        /// null check and the call from causing a failure. Among the setters shown, only those of
        /// CodeSages, Titre, Demandeur, Cout and Periode_certification call this; the numbers,
        /// Terme, Action_ch and the collections change without marking the object dirty.
        /// </summary>
        protected void NotifyPropertyChanged(string name)
        {
            IsDirty = true;
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Set by NotifyPropertyChanged and never reset here; callers clear it themselves.
        /// </summary>
        [XmlIgnore]
        public bool IsDirty { get; set; }

        /// <summary>A supplementary requisition sent on its own (it names no property and no person).</summary>
        [XmlIgnore]
        public bool IsReqHFComplementaireSeule
        {
            get { return _IsReqHFComplementaireSeule; }
        }

        /// <summary>
        /// The four numbers are attributes of the root element, not child elements.
        /// </summary>
        [XmlAttribute("numero-dossier")]
        public int NumeroDossier { get; set; }

        [XmlAttribute("numero-acte")]
        public int NumeroActe { get; set; }

        [XmlAttribute("numero")]
        public int Numero { get; set; }

        [XmlAttribute("numero-document")]
        public int NumeroDocument { get; set; }

        /// <summary>
        /// Written as a date alone, so the time part is lost on a round trip.
        /// </summary>
        [XmlElement("date-creation", DataType = "date")]
        public DateTime DateCreation { get; set; }

        /// <summary>The land-registry office asked (code sages, 7 characters).</summary>
        [XmlElement("code-sages")]
        [NotNullValidator(Ruleset = "Ruleset2009")]
        [StringLengthValidator(7, 7, MessageTemplate = "Le code du service de la publicité foncière doit faire 7 caractères", Ruleset = "Ruleset2009")]
        public string CodeSages
        {
            get { return _codeSages; }
            // Assigning the same code again is ignored, so it neither raises PropertyChanged nor
            // marks the object dirty. Under Ruleset2009 the code must be non-null and exactly
            // seven characters long; a six- or eight-character code is reported with the message
            // above.
            set { if (_codeSages != value) { _codeSages = value; NotifyPropertyChanged("CodeSages"); } }
        }

        /// <summary>
        /// Zero to 200 characters, so an empty title passes.
        /// </summary>
        [XmlElement("titre")]
        [StringLengthValidator(0, 200, Ruleset = "Ruleset2009")]
        public string Titre
        {
            get { return _titre; }
            set { if (_titre != value) { _titre = value; NotifyPropertyChanged("Titre"); } }
        }

        [XmlElement("demandeur")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public DemandeurType Demandeur
        {
            // Reading never returns null. The first read, even one made by XmlSerializer or
            // Equals, creates an empty DemandeurType without notifying. The setter notifies even
            // when given the same reference, and after null is assigned the next read creates a
            // fresh empty block.
            get { return _demandeur ?? (_demandeur = new DemandeurType()); }
            set { _demandeur = value; NotifyPropertyChanged("Demandeur"); }
        }

        [XmlElement("cout")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public CoutType Cout
        {
            // Created on first read like Demandeur, so a cost that was never set serializes as a
            // total of "0.00".
            get { return _cout ?? (_cout = new CoutType()); }
            set { _cout = value; NotifyPropertyChanged("Cout"); }
        }

        [XmlElement("periode-certification")]
        public PeriodeCertificationType Periode_certification
        {
            // Created on first read like the blocks above. A new period has a default starting
            // point, so its point-depart element is omitted.
            get { return _periode ?? (_periode = new PeriodeCertificationType()); }
            set { _periode = value; NotifyPropertyChanged("Periode_certification"); }
        }

        /// <summary>True: certification up to the deed date ("D"); false: up to the filing ("P").</summary>
        [XmlElement("terme")]
        public bool Terme { get; set; }

        [XmlElement("delivrance-dematerialisee")]
        public bool DelivranceDematerialisee { get; set; }

        [XmlElement("action-ch")]
        public ActionCHType Action_ch
        {
            // Created on first read like the blocks above, but its setter raises no notification.
            get { return _actionCh ?? (_actionCh = new ActionCHType()); }
            set { _actionCh = value; }
        }

        /// <summary>
        /// With no wrapper element, each property is written as one immeuble element directly under
        /// requisition, in collection order, and every immeuble element read is collected back
        /// here.
        /// </summary>
        [XmlElement(Type = typeof(ImmeubleType), ElementName = "immeuble", Form = XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(ImmeubleType), "Ruleset2009", Ruleset = "Ruleset2009")]
        public virtual ImmeubleTypeCollection ImmeubleCollection
        {
            // Never null on read; assigning null makes the next read create an empty collection.
            get { return _immeubles ?? (_immeubles = new ImmeubleTypeCollection()); }
            set { _immeubles = value; }
        }

        [XmlElement(Type = typeof(PersonneType), ElementName = "personne", Form = XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(PersonneType), "Ruleset2009", Ruleset = "Ruleset2009")]
        public virtual PersonneTypeCollection PersonneCollection
        {
            get { return _personnes ?? (_personnes = new PersonneTypeCollection()); }
            set { _personnes = value; }
        }

        /// <summary>A requisition must name at least one property or one person, unless it is a supplementary one sent alone.</summary>
        [SelfValidation(Ruleset = "Ruleset2009")]
        public void ValidateObjet(ValidationResults results)
        {
            // Only a requisition that names neither a property nor a person fails. One person and
            // no property passes, and so does any requisition flagged as a supplementary one sent
            // alone. The error is reported against ImmeubleCollection.
            if (!IsReqHFComplementaireSeule && ImmeubleCollection.Count == 0 && PersonneCollection.Count == 0)
                results.AddResult(new ValidationResult("La réquisition doit porter sur au moins un immeuble ou une personne", this, "ImmeubleCollection", null, null));
        }

        /// <summary>
        /// A reference to itself is equal at once. Otherwise the runtime types must match exactly,
        /// so an instance of a derived class never equals a plain RequisitionHF.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as RequisitionHF;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Reading the lazy properties on both sides first creates any missing block, so a
            // requisition whose Demandeur was never touched equals one holding an empty
            // DemandeurType. NumeroDocument, DateCreation, Action_ch and the follow-up fields of
            // the partial class take no part.
            return other.GetType() == GetType() && other.NumeroDossier == NumeroDossier && other.NumeroActe == NumeroActe
                && other.Numero == Numero && other.CodeSages == CodeSages && other.Titre == Titre && other.Terme == Terme
                && other.DelivranceDematerialisee == DelivranceDematerialisee && Equals(other.Demandeur, Demandeur)
                && Equals(other.Cout, Cout) && Equals(other.Periode_certification, Periode_certification)
                && other.ImmeubleCollection.Equals(ImmeubleCollection) && other.PersonneCollection.Equals(PersonneCollection);
        }

        /// <summary>
        /// Only the dossier and deed numbers count: 12 ^ 5 gives 9, so every requisition of the
        /// same deed shares that hash and Equals then tells them apart. Changing either number
        /// changes the hash of an object already held in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return NumeroDossier ^ NumeroActe;
        }
    }
}
