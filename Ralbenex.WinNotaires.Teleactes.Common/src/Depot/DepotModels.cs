/*
 * Holds the XML-serialisable pieces of a deed filing: the standardised text sections of a sale
 * deed and of an attestation after death, the drafting notary, the sale price with its payment
 * terms, the deed's dispositions and tax returns, and the corrective attestation text. Each text
 * section is a Paragraphes collection written as a named element with one "par" child per
 * paragraph. Those section getters create an empty collection on first read, so ProcessParagraphes
 * and ToStringWinnot can walk every section in document order without null checks. Redacteur and
 * PrixVente raise change notifications through DirtyNotifyPropertyChangeBase. TexteAttr reads its
 * XML and then runs Optimize over the paragraph sections it visits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Atte;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    /// <summary>
    /// The standardised part of a deed text, section by section.
    /// </summary>
    [Serializable]
    public class PartieNormalisee
    {
        /// <summary>
        /// The getter creates an empty collection when the field is null, whether it was never set,
        /// left unset by deserialisation, or set to null. Readers therefore always get a
        /// collection, and setting null simply resets the section to empty on the next read.
        /// </summary>
        [XmlArray("date-redacteur")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes DateRedacteur
        {
            get { return _dateRedacteur ?? (_dateRedacteur = new Paragraphes()); }
            set { _dateRedacteur = value; }
        }
        private Paragraphes _dateRedacteur;

        [XmlArray("qualification-juridique")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes QualificationJuridique
        {
            get { return _qualificationJuridique ?? (_qualificationJuridique = new Paragraphes()); }
            set { _qualificationJuridique = value; }
        }
        private Paragraphes _qualificationJuridique;

        [XmlArray("etat-civil-parties")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes EtatCivilParties
        {
            get { return _etatCivilParties ?? (_etatCivilParties = new Paragraphes()); }
            set { _etatCivilParties = value; }
        }
        private Paragraphes _etatCivilParties;

        [XmlArray("designation-immeuble")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes DesignationImmeuble
        {
            get { return _designationImmeuble ?? (_designationImmeuble = new Paragraphes()); }
            set { _designationImmeuble = value; }
        }
        private Paragraphes _designationImmeuble;

        [XmlArray("effet-relatif")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes EffetRelatif
        {
            get { return _effetRelatif ?? (_effetRelatif = new Paragraphes()); }
            set { _effetRelatif = value; }
        }
        private Paragraphes _effetRelatif;

        /// <summary>
        /// This section uses its own AutresOperationsPublie type, yet ProcessParagraphes passes it
        /// to an Action&lt;Paragraphes&gt;, so the type must be usable as a Paragraphes collection.
        /// </summary>
        [XmlArray("autres-operations-publier")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public AutresOperationsPublie AutresOperationsPublier
        {
            get { return _autresOperationsPublier ?? (_autresOperationsPublier = new AutresOperationsPublie()); }
            set { _autresOperationsPublier = value; }
        }
        private AutresOperationsPublie _autresOperationsPublier;

        [XmlArray("charges-conditions")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ChargesConditions
        {
            get { return _chargesConditions ?? (_chargesConditions = new Paragraphes()); }
            set { _chargesConditions = value; }
        }
        private Paragraphes _chargesConditions;

        [XmlArray("propriete-entree-jouissance")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ProprieteEntreeJouissance
        {
            get { return _proprieteEntreeJouissance ?? (_proprieteEntreeJouissance = new Paragraphes()); }
            set { _proprieteEntreeJouissance = value; }
        }
        private Paragraphes _proprieteEntreeJouissance;

        [XmlArray("prix-modalites-paiement")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes PrixModalitesPaiement
        {
            get { return _prixModalitesPaiement ?? (_prixModalitesPaiement = new Paragraphes()); }
            set { _prixModalitesPaiement = value; }
        }
        private Paragraphes _prixModalitesPaiement;

        [XmlArray("decl-fiscale")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes DeclFiscale
        {
            get { return _declFiscale ?? (_declFiscale = new Paragraphes()); }
            set { _declFiscale = value; }
        }
        private Paragraphes _declFiscale;

        [XmlArray("projet-liq-droits")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ProjetLiqDroits
        {
            get { return _projetLiqDroits ?? (_projetLiqDroits = new Paragraphes()); }
            set { _projetLiqDroits = value; }
        }
        private Paragraphes _projetLiqDroits;

        [XmlArray("mention-cloture")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes MentionCloture
        {
            get { return _mentionCloture ?? (_mentionCloture = new Paragraphes()); }
            set { _mentionCloture = value; }
        }
        private Paragraphes _mentionCloture;

        [XmlArray("renvois-in-fine")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes RenvoisInFine
        {
            get { return _renvoisInFine ?? (_renvoisInFine = new Paragraphes()); }
            set { _renvoisInFine = value; }
        }
        private Paragraphes _renvoisInFine;

        /// <summary>Applies the action to each section, in document order.</summary>
        public void ProcessParagraphes(Action<Paragraphes> action)
        {
            // Each getter call creates any missing section, so after this method runs no section
            // field is null. The order matches ToStringWinnot and the section order in the class.
            action(DateRedacteur);
            action(QualificationJuridique);
            action(EtatCivilParties);
            action(DesignationImmeuble);
            action(EffetRelatif);
            action(AutresOperationsPublier);
            action(ChargesConditions);
            action(ProprieteEntreeJouissance);
            action(PrixModalitesPaiement);
            action(DeclFiscale);
            action(ProjetLiqDroits);
            action(MentionCloture);
            action(RenvoisInFine);
        }

        /// <summary>The text of the sections, one line each.</summary>
        public string ToStringWinnot()
        {
            // One AppendLine per section gives 13 line breaks in the result, in the same fixed
            // order as ProcessParagraphes. Sections are read through their getters, so an empty or
            // unset section still produces its line.
            var sb = new StringBuilder();
            sb.AppendLine(DateRedacteur.ToString());
            sb.AppendLine(QualificationJuridique.ToString());
            sb.AppendLine(EtatCivilParties.ToString());
            sb.AppendLine(DesignationImmeuble.ToString());
            sb.AppendLine(EffetRelatif.ToString());
            sb.AppendLine(AutresOperationsPublier.ToString());
            sb.AppendLine(ChargesConditions.ToString());
            sb.AppendLine(ProprieteEntreeJouissance.ToString());
            sb.AppendLine(PrixModalitesPaiement.ToString());
            sb.AppendLine(DeclFiscale.ToString());
            sb.AppendLine(ProjetLiqDroits.ToString());
            sb.AppendLine(MentionCloture.ToString());
            sb.AppendLine(RenvoisInFine.ToString());
            return sb.ToString();
        }
    }

    /// <summary>
    /// The standardised part of a property attestation after death.
    /// </summary>
    [Serializable]
    public class PartieNormaliseeAtte
    {
        [XmlArray("identite")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Identite
        {
            get { return _identite ?? (_identite = new Paragraphes()); }
            set { _identite = value; }
        }
        private Paragraphes _identite;

        [XmlArray("droits-declarations-fiscales")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes DroitsDeclarationsFiscales
        {
            get { return _droitsDeclarationsFiscales ?? (_droitsDeclarationsFiscales = new Paragraphes()); }
            set { _droitsDeclarationsFiscales = value; }
        }
        private Paragraphes _droitsDeclarationsFiscales;

        [XmlArray("certifications")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Certifications
        {
            get { return _certifications ?? (_certifications = new Paragraphes()); }
            set { _certifications = value; }
        }
        private Paragraphes _certifications;

        /// <summary>The sections of a corrective attestation (ATTR) — same layout as the corrective slip's; written only when filled in.</summary>
        [XmlArray("attestation-rectificative")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes AttestationRectificative { get; set; }
        /// <summary>
        /// XmlSerializer calls ShouldSerializeX before writing property X. A null or empty
        /// collection returns false, so the element is left out of the XML. These three corrective
        /// sections have no lazy getter and may stay null, unlike the three sections above.
        /// </summary>
        public bool ShouldSerializeAttestationRectificative() { return AttestationRectificative != null && AttestationRectificative.Count > 0; }

        [XmlArray("rectifications")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Rectifications { get; set; }
        public bool ShouldSerializeRectifications() { return Rectifications != null && Rectifications.Count > 0; }

        [XmlArray("rejet-formalite")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes RejetFormalite { get; set; }
        public bool ShouldSerializeRejetFormalite() { return RejetFormalite != null && RejetFormalite.Count > 0; }

        /// <summary>Applies the action to each section, in document order.</summary>
        public void ProcessParagraphes(Action<Paragraphes> action)
        {
            // Only the three always-present sections are visited. AttestationRectificative,
            // Rectifications and RejetFormalite are not passed to the action here, and
            // ToStringWinnot does not include them either.
            action(Identite);
            action(DroitsDeclarationsFiscales);
            action(Certifications);
        }

        /// <summary>The text of the sections, one line each.</summary>
        public string ToStringWinnot()
        {
            var sb = new StringBuilder();
            sb.AppendLine(Identite.ToString());
            sb.AppendLine(DroitsDeclarationsFiscales.ToString());
            sb.AppendLine(Certifications.ToString());
            return sb.ToString();
        }
    }

    /// <summary>
    /// The notary who drafts the deed: name, place of residence and office number.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Redacteur_Type")]
    public class Redacteur : DirtyNotifyPropertyChangeBase
    {
        /// <summary>
        /// The fields start as empty strings, so a new notary compares equal to another new one and
        /// hashes without a null check.
        /// </summary>
        private string _nom = string.Empty;
        private string _lieuResidence = string.Empty;
        private string _crpcen = string.Empty;

        /// <summary>
        /// Nom must be 1 to 100 characters under each of the three rulesets, and it must be
        /// non-null only under Ruleset2007. LieuResidence is checked only under Ruleset2009, for 1
        /// to 60 characters. Crpcen has no validator.
        /// </summary>
        [XmlElement(ElementName = "nom", Form = XmlSchemaForm.Qualified)]
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 100, Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 100, Ruleset = "Ruleset2008")]
        [StringLengthValidator(1, 100, Ruleset = "Ruleset2009")]
        public string Nom
        {
            get { return _nom; }
            // A notification is raised only when the value really changes. The string comparison
            // is ordinal, so assigning the same text again raises nothing.
            set { if (_nom != value) { _nom = value; NotifyPropertyChanged("Nom"); } }
        }

        [XmlElement(ElementName = "lieu-residence", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(1, 60, Ruleset = "Ruleset2009")]
        public string LieuResidence
        {
            get { return _lieuResidence; }
            set { if (_lieuResidence != value) { _lieuResidence = value; NotifyPropertyChanged("LieuResidence"); } }
        }

        [XmlElement(ElementName = "crpcen", Form = XmlSchemaForm.Qualified)]
        public string Crpcen
        {
            get { return _crpcen; }
            set { if (_crpcen != value) { _crpcen = value; NotifyPropertyChanged("Crpcen"); } }
        }

        /// <summary>The name without the leading "Maître "/"Me " title.</summary>
        public string GetNomNotaireMoins()
        {
            // A null name is treated as empty and the name is trimmed before the titles are
            // checked, case-insensitively. At most one title is removed, the first that matches.
            // For example, "  me ABC  " is trimmed to "me ABC", matches "Me " and gives "ABC".
            // Each title must end in a space, so a name that only begins with the letters "Me",
            // such as "Mercier", is left as it is.
            string nom = (Nom ?? string.Empty).Trim();
            foreach (var titre in new[] { "Maître ", "Maitre ", "Me " })
                if (nom.StartsWith(titre, StringComparison.OrdinalIgnoreCase))
                    return nom.Substring(titre.Length).Trim();
            return nom;
        }

        /// <summary>A notary's name without its title, cut to at most maxLength characters.</summary>
        public static string GetNomNotaireMoinsXCar(string nom, int maxLength)
        {
            // Builds a throwaway Redacteur so the static and instance forms share one rule. A null
            // nom is stored as null and then treated as empty by GetNomNotaireMoins, which gives
            // an empty result.
            return new Redacteur { Nom = nom }.GetNomNotaireMoinsXCar(maxLength);
        }

        /// <summary>The name without its title, cut to at most maxLength characters.</summary>
        public string GetNomNotaireMoinsXCar(int maxLength)
        {
            string nom = GetNomNotaireMoins();
            // The text is cut only when it is longer than maxLength. For example, "ABCDEF" with
            // maxLength 4 gives "ABCD", and maxLength 0 gives an empty string. A negative
            // maxLength makes Substring throw ArgumentOutOfRangeException whenever the name is not
            // null, because any length is greater than it.
            return nom.Length > maxLength ? nom.Substring(0, maxLength) : nom;
        }

        /// <summary>
        /// Two notaries are equal when name, residence and office number all match, compared as
        /// ordinal strings.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Redacteur;
            return other != null && other.Nom == Nom && other.LieuResidence == LieuResidence && other.Crpcen == Crpcen;
        }

        /// <summary>
        /// The hash uses only Nom, with null treated as empty. This stays consistent with Equals,
        /// because equal notaries always share the same Nom.
        /// </summary>
        public override int GetHashCode()
        {
            return (Nom ?? string.Empty).GetHashCode();
        }
    }

    [Serializable]
    /// <summary>The payment terms of a price (053 ModalitePaiement codes, as the flux writers and checks read them).</summary>
    public class ModalitePaiementCollection : ModelCollection<ZalsaRen.WinNotaires.Common.Teleactes.ModalitePaiement> { }

    /// <summary>
    /// The price of a sale: the price of the transaction, the charges that add to it, the ways of
    /// paying it and the transfer of ownership.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Prix_Vente_Type")]
    public class PrixVente : DirtyNotifyPropertyChangeBase
    {
        /// <summary>
        /// The transaction price and the charges are decimals, but the CSI cost is a double, so
        /// CoutCSI is compared exactly with the double != operator in its setter and in Equals.
        /// </summary>
        private decimal _prixTransaction;
        private decimal _chargeAugmentative;
        private double _coutCSI;
        private ModalitePaiementCollection _modalites;
        private bool _transfertPropriete;

        [XmlElement(ElementName = "prix-transaction", Form = XmlSchemaForm.Qualified)]
        public decimal PrixTransaction
        {
            get { return _prixTransaction; }
            set { if (_prixTransaction != value) { _prixTransaction = value; NotifyPropertyChanged("PrixTransaction"); } }
        }

        [XmlElement(ElementName = "charge-augmentative", Form = XmlSchemaForm.Qualified)]
        public decimal ChargeAugmentative
        {
            get { return _chargeAugmentative; }
            set { if (_chargeAugmentative != value) { _chargeAugmentative = value; NotifyPropertyChanged("ChargeAugmentative"); } }
        }

        [XmlElement(ElementName = "cout-csi", Form = XmlSchemaForm.Qualified)]
        public double CoutCSI
        {
            get { return _coutCSI; }
            set { if (_coutCSI != value) { _coutCSI = value; NotifyPropertyChanged("CoutCSI"); } }
        }

        /// <summary>
        /// XmlElement on a collection, rather than XmlArray, writes each payment term as its own
        /// "modalite-paiement" element directly under the price, with no wrapping element.
        /// </summary>
        [XmlElement(Type = typeof(ModalitePaiement), ElementName = "modalite-paiement", Form = XmlSchemaForm.Qualified)]
        public ModalitePaiementCollection ModalitePaiementCollection
        {
            // The getter creates the collection on first read. Unlike the setters of the three
            // amounts above, this setter and the TransfertPropriete setter raise a notification
            // even when the value does not change.
            get { return _modalites ?? (_modalites = new ModalitePaiementCollection()); }
            set { _modalites = value; NotifyPropertyChanged("ModalitePaiementCollection"); }
        }

        [XmlElement(ElementName = "transfert-propriete", Form = XmlSchemaForm.Qualified)]
        public bool TransfertPropriete
        {
            get { return _transfertPropriete; }
            set { _transfertPropriete = value; NotifyPropertyChanged("TransfertPropriete"); }
        }

        /// <summary>Adds a way of paying by its kind and returns it.</summary>
        public ZalsaRen.WinNotaires.Common.Teleactes.ModalitePaiement AjouterModalitePaie(ZalsaRen.WinNotaires.Common.Teleactes.ModalitePaiement nature)
        {
            // Adding to the collection does not go through the ModalitePaiementCollection setter,
            // so no property notification is raised. MarkDirty is the only signal of this change
            // from this class. The value passed in is returned unchanged.
            ModalitePaiementCollection.Add(nature);
            MarkDirty();
            return nature;
        }

        /// <summary>
        /// Reading ModalitePaiementCollection on either side creates an empty collection if needed,
        /// so the comparison never meets a null. Whether the two collections count as equal depends
        /// on ModelCollection's own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as PrixVente;
            return other != null && other.PrixTransaction == PrixTransaction && other.ChargeAugmentative == ChargeAugmentative
                && other.CoutCSI == CoutCSI && other.ModalitePaiementCollection.Equals(ModalitePaiementCollection)
                && Equals(other.TransfertPropriete, TransfertPropriete);
        }

        /// <summary>
        /// Only PrixTransaction feeds the hash, which stays consistent with Equals because equal
        /// prices share the same transaction amount.
        /// </summary>
        public override int GetHashCode()
        {
            return PrixTransaction.GetHashCode();
        }
    }

    /// <summary>A provision of a deed: its code and its text.</summary>
    [Serializable]
    [XmlType(TypeName = "Disposition_Type")]
    public class Disposition
    {
        /// <summary>
        /// Code is written as an XML attribute and Texte as the element's text content. The members
        /// below add attributes and child elements to the same element.
        /// </summary>
        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlText]
        public string Texte { get; set; }

        /// <summary>The office's number of the disposition's record (an easement's SERVACT number); not in the flux.</summary>
        [XmlIgnore]
        public decimal Numero { get; set; }

        /// <summary>The kind of the disposition (type-disposition).</summary>
        [XmlElement("type-disposition")]
        public ZalsaRen.WinNotaires.Common.Teleactes.TypeDisposition TypeDisposition { get; set; }

        /// <summary>The price of the disposition (prix-evaluation, charge-augmentative, payment terms).</summary>
        [XmlElement("prix-vente")]
        public PrixVente PrixVente { get; set; } = new PrixVente();

        /// <summary>The properties the disposition covers.</summary>
        [XmlElement("immeuble-acte")]
        public ImmeubleActeCollection Immeubles { get; set; } = new ImmeubleActeCollection();

        /// <summary>For a servitude: its title.</summary>
        [XmlAttribute("titre")]
        public string Titre { get; set; }

        /// <summary>The disposition's identifier in the deed (identifiant-disposition).</summary>
        [XmlAttribute("identifiant")]
        public string Identifiant { get; set; }

        /// <summary>The disposition carries charges (charges), as FormaliteActeDeVente.</summary>
        [XmlElement(ElementName = "charges")]
        public bool Charges { get; set; }

        /// <summary>Partial transfer (cession-partielle), as FormaliteActeDeVente.</summary>
        [XmlElement(ElementName = "cession-partielle")]
        public bool CessionPartielle { get; set; }

        /// <summary>
        /// Only Code and Texte are compared. Two dispositions with the same code and text but
        /// different prices, properties, identifiers or Numero values are equal. The hash uses Code
        /// alone, with null treated as empty.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Disposition;
            return other != null && other.Code == Code && other.Texte == Texte;
        }

        public override int GetHashCode()
        {
            return (Code ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>A tax return made for a property: its kind and its reference.</summary>
    [Serializable]
    [XmlType(TypeName = "Declaration_Fiscale_Type")]
    public class DeclarationFiscale : ICloneable
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("reference")]
        public string Reference { get; set; }

        /// <summary>Acquisition price as entered (prix-acquisition).</summary>
        [XmlElement("prix-acquisition")]
        public string PrixAcquisition { get; set; }

        /// <summary>Publication date of the acquisition (date-publication).</summary>
        [XmlElement("date-publication", DataType = "date")]
        public DateTime DatePublication { get; set; }

        /// <summary>Currency of the price (devise).</summary>
        [XmlElement("devise")]
        public ZalsaRen.WinNotaires.Common.Teleactes.Code_Devise_FRF_EUR Devise { get; set; }

        /// <summary>The price covers part of the property only (prix-partiel).</summary>
        [XmlElement("prix-partiel")]
        public bool PrixPartiel { get; set; }

        /// <summary>The acquisition price as the flux writes it: a decimal with 2 places and a dot (the text as is when it is no number).</summary>
        public string PrixAcquisitionForSerialisationOnly()
        {
            // A null price becomes "0" and so gives "0.00". Commas are turned into dots before
            // parsing with the invariant culture. For example, "1234,5" becomes "1234.5" and is
            // written as "1234.50". "1.234,56" becomes "1.234.56", which does not parse, so the
            // original text is returned as is. The same happens to any other text that is not a
            // number.
            decimal prix;
            return decimal.TryParse((PrixAcquisition ?? "0").Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out prix)
                ? prix.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) : PrixAcquisition;
        }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy: each field value is copied into a new
            // DeclarationFiscale of the same runtime type.
            return MemberwiseClone();
        }

        /// <summary>
        /// Two declarations are equal by Type and Reference alone. Price, date, currency and the
        /// partial-price flag are ignored. The hash uses Reference, with null treated as empty.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as DeclarationFiscale;
            return other != null && other.Type == Type && other.Reference == Reference;
        }

        public override int GetHashCode()
        {
            return (Reference ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// The text of a corrective attestation (ATTR): same layout as the attestation after death.
    /// </summary>
    [Serializable]
    [XmlRoot("texte-ATTR")]
    public class TexteAttr : TexteAtte
    {
        /// <summary>
        /// The new modifier hides the base FromString, so a call made through TexteAttr reads a
        /// "texte-ATTR" root into a TexteAttr. When loading returns null, null is returned without
        /// any optimisation. Otherwise Optimize runs on each paragraph collection that the
        /// inherited ProcessParagraphes visits, before the text is returned.
        /// </summary>
        public static new TexteAttr FromString(string xml)
        {
            var texte = XmlSerialization.LoadFromString<TexteAttr>(xml, true);
            if (texte != null)
                texte.ProcessParagraphes(p => p.Optimize());
            return texte;
        }
    }
}
