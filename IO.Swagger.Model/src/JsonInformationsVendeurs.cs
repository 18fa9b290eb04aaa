/*
 * Defines a mutable data class whose public properties map onto keys of a JSON object through
 * DataMember names, so that Newtonsoft.Json can read and write it. Callers fill it through the
 * constructor, where every argument is optional, or through the setters, and nothing in the class
 * enforces a required field or a combination of values. ToJson serializes the current state, and
 * ToString gives a plain-text dump with one line per property. Equals and GetHashCode compare
 * instances by value across every property, in the same member order. Validate exists for the
 * DataAnnotations validator but adds no rule.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// DataContract makes Newtonsoft.Json opt-in: only members marked DataMember are written or
    /// read, and each uses the Name given there rather than the C# property name, so the property
    /// PlusValues travels under the key plus-Values. Every member also has EmitDefaultValue=false,
    /// which Newtonsoft treats as ignoring default values, so a null or default property is left
    /// out of the output instead of being written. Renaming a DataMember Name changes the wire
    /// format; renaming a property does not.
    /// </summary>
    [DataContract]
    public class JsonInformationsVendeurs : IEquatable<JsonInformationsVendeurs>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets TypeIndivision
        /// </summary>
        [DataMember(Name="typeIndivision", EmitDefaultValue=false)]
        public JsonEnumTypeIndivision TypeIndivision { get; set; }

        /// <summary>
        /// Gets or Sets SituationsParticulieres
        /// </summary>
        [DataMember(Name="situationsParticulieres", EmitDefaultValue=false)]
        public object SituationsParticulieres { get; set; }

        /// <summary>
        /// Gets or Sets SinistresEnCours
        /// </summary>
        [DataMember(Name="sinistresEnCours", EmitDefaultValue=false)]
        public object SinistresEnCours { get; set; }

        /// <summary>
        /// Gets or Sets SinistresCatastrophesNaturelles
        /// </summary>
        [DataMember(Name="sinistresCatastrophesNaturelles", EmitDefaultValue=false)]
        public object SinistresCatastrophesNaturelles { get; set; }

        /// <summary>
        /// Gets or Sets EmpruntCopropriete
        /// </summary>
        [DataMember(Name="empruntCopropriete", EmitDefaultValue=false)]
        public object EmpruntCopropriete { get; set; }

        /// <summary>
        /// Gets or Sets SaisieEnCours
        /// </summary>
        [DataMember(Name="saisieEnCours", EmitDefaultValue=false)]
        public JsonEnumOuiNon SaisieEnCours { get; set; }

        /// <summary>
        /// Gets or Sets Hypotheque
        /// </summary>
        [DataMember(Name="hypotheque", EmitDefaultValue=false)]
        public JsonEnumOuiNon Hypotheque { get; set; }

        /// <summary>
        /// Gets or Sets CreditRelais
        /// </summary>
        [DataMember(Name="creditRelais", EmitDefaultValue=false)]
        public JsonEnumOuiNon CreditRelais { get; set; }

        /// <summary>
        /// Gets or Sets GarantieHypothecaire
        /// </summary>
        [DataMember(Name="garantieHypothecaire", EmitDefaultValue=false)]
        public JsonEnumOuiNon GarantieHypothecaire { get; set; }

        /// <summary>
        /// Gets or Sets ActiviteProfessionnelle
        /// </summary>
        [DataMember(Name="activiteProfessionnelle", EmitDefaultValue=false)]
        public JsonEnumOuiNon ActiviteProfessionnelle { get; set; }

        /// <summary>
        /// Gets or Sets PlusValues
        /// </summary>
        [DataMember(Name="plus-Values", EmitDefaultValue=false)]
        public JsonPlusValuesType PlusValues { get; set; }

        /// <summary>
        /// Gets or Sets DispositifFiscal
        /// </summary>
        [DataMember(Name="dispositifFiscal", EmitDefaultValue=false)]
        public string DispositifFiscal { get; set; }

        /// <summary>
        /// Gets or Sets RecuperationTVA
        /// </summary>
        [DataMember(Name="recuperationTVA", EmitDefaultValue=false)]
        public JsonEnumOuiNon RecuperationTVA { get; set; }

        /// <summary>
        /// Gets or Sets TvaParticuliere
        /// </summary>
        [DataMember(Name="tvaParticuliere", EmitDefaultValue=false)]
        public JsonEnumOuiNon TvaParticuliere { get; set; }

        /// <summary>
        /// Gets or Sets DeficitFoncier
        /// </summary>
        [DataMember(Name="deficitFoncier", EmitDefaultValue=false)]
        public JsonEnumOuiNon DeficitFoncier { get; set; }

        /// <summary>
        /// Gets or Sets DetentionSociete
        /// </summary>
        [DataMember(Name="detentionSociete", EmitDefaultValue=false)]
        public JsonEnumOuiNon DetentionSociete { get; set; }

        /// <summary>
        /// Gets or Sets InformationsSCI
        /// </summary>
        [DataMember(Name="informationsSCI", EmitDefaultValue=false)]
        public object InformationsSCI { get; set; }

        /// <summary>
        /// Gets or Sets MotivationVente
        /// </summary>
        [DataMember(Name="motivationVente", EmitDefaultValue=false)]
        public string MotivationVente { get; set; }

        /// <summary>
        /// Gets or Sets MutationPrecedente
        /// </summary>
        [DataMember(Name="mutationPrecedente", EmitDefaultValue=false)]
        public JsonMutationPrecedente MutationPrecedente { get; set; }

        /// <summary>
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Gets or Sets Jouissance
        /// </summary>
        [DataMember(Name="jouissance", EmitDefaultValue=false)]
        public JsonJouissance Jouissance { get; set; }

        /// <summary>
        /// Gets or Sets Bail
        /// </summary>
        [DataMember(Name="bail", EmitDefaultValue=false)]
        public JsonBail Bail { get; set; }

        /// <summary>
        /// Gets or Sets BailRecent
        /// </summary>
        [DataMember(Name="bailRecent", EmitDefaultValue=false)]
        public JsonEnumOuiNon BailRecent { get; set; }

        /// <summary>
        /// Gets or Sets AffectationVendeur
        /// </summary>
        [DataMember(Name="affectationVendeur", EmitDefaultValue=false)]
        public object AffectationVendeur { get; set; }

        /// <summary>
        /// Gets or Sets PremiereMutation
        /// </summary>
        [DataMember(Name="premiereMutation", EmitDefaultValue=false)]
        public JsonEnumOuiNon PremiereMutation { get; set; }

        /// <summary>
        /// Gets or Sets Contrats
        /// </summary>
        [DataMember(Name="contrats", EmitDefaultValue=false)]
        public JsonContrats Contrats { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonInformationsVendeurs" /> class.
        /// </summary>
        /// <param name="jouissance">Jouissance.</param>
        /// <param name="bail">Bail.</param>
        /// <param name="bailRecent">BailRecent.</param>
        /// <param name="mutationPrecedente">MutationPrecedente.</param>
        /// <param name="affectationVendeur">AffectationVendeur.</param>
        /// <param name="typeIndivision">TypeIndivision.</param>
        /// <param name="premiereMutation">PremiereMutation.</param>
        /// <param name="situationsParticulieres">SituationsParticulieres.</param>
        /// <param name="sinistresEnCours">SinistresEnCours.</param>
        /// <param name="sinistresCatastrophesNaturelles">SinistresCatastrophesNaturelles.</param>
        /// <param name="empruntCopropriete">EmpruntCopropriete.</param>
        /// <param name="saisieEnCours">SaisieEnCours.</param>
        /// <param name="hypotheque">Hypotheque.</param>
        /// <param name="creditRelais">CreditRelais.</param>
        /// <param name="garantieHypothecaire">GarantieHypothecaire.</param>
        /// <param name="activiteProfessionnelle">ActiviteProfessionnelle.</param>
        /// <param name="plusValues">PlusValues.</param>
        /// <param name="contrats">Contrats.</param>
        /// <param name="dispositifFiscal">DispositifFiscal.</param>
        /// <param name="recuperationTVA">RecuperationTVA.</param>
        /// <param name="tvaParticuliere">TvaParticuliere.</param>
        /// <param name="deficitFoncier">DeficitFoncier.</param>
        /// <param name="detentionSociete">DetentionSociete.</param>
        /// <param name="informationsSCI">InformationsSCI.</param>
        /// <param name="motivationVente">MotivationVente.</param>
        /// <param name="delimiterAndAny">DelimiterAndAny.</param>
        public JsonInformationsVendeurs(JsonJouissance jouissance = default(JsonJouissance), JsonBail bail = default(JsonBail), JsonEnumOuiNon bailRecent = default(JsonEnumOuiNon), JsonMutationPrecedente mutationPrecedente = default(JsonMutationPrecedente), object affectationVendeur = default(object), JsonEnumTypeIndivision typeIndivision = default(JsonEnumTypeIndivision), JsonEnumOuiNon premiereMutation = default(JsonEnumOuiNon), object situationsParticulieres = default(object), object sinistresEnCours = default(object), object sinistresCatastrophesNaturelles = default(object), object empruntCopropriete = default(object), JsonEnumOuiNon saisieEnCours = default(JsonEnumOuiNon), JsonEnumOuiNon hypotheque = default(JsonEnumOuiNon), JsonEnumOuiNon creditRelais = default(JsonEnumOuiNon), JsonEnumOuiNon garantieHypothecaire = default(JsonEnumOuiNon), JsonEnumOuiNon activiteProfessionnelle = default(JsonEnumOuiNon), JsonPlusValuesType plusValues = default(JsonPlusValuesType), JsonContrats contrats = default(JsonContrats), string dispositifFiscal = default(string), JsonEnumOuiNon recuperationTVA = default(JsonEnumOuiNon), JsonEnumOuiNon tvaParticuliere = default(JsonEnumOuiNon), JsonEnumOuiNon deficitFoncier = default(JsonEnumOuiNon), JsonEnumOuiNon detentionSociete = default(JsonEnumOuiNon), object informationsSCI = default(object), string motivationVente = default(string), List<object> delimiterAndAny = default(List<object>))
        {
            // Every argument has a default, so new JsonInformationsVendeurs() yields an instance
            // with its object, string and list properties null and every other property at its
            // default(T). The parameter order here (jouissance, bail, bailRecent, ...) differs
            // from the property declaration order, so positional callers must follow this list;
            // named arguments are the easier way to set only a few fields.
            this.Jouissance = jouissance;
            this.Bail = bail;
            // Values are assigned as given, with no check or conversion, so a null or default
            // value is stored here and later left out of the JSON output.
            this.BailRecent = bailRecent;
            this.MutationPrecedente = mutationPrecedente;
            this.AffectationVendeur = affectationVendeur;
            this.TypeIndivision = typeIndivision;
            this.PremiereMutation = premiereMutation;
            this.SituationsParticulieres = situationsParticulieres;
            this.SinistresEnCours = sinistresEnCours;
            this.SinistresCatastrophesNaturelles = sinistresCatastrophesNaturelles;
            this.EmpruntCopropriete = empruntCopropriete;
            this.SaisieEnCours = saisieEnCours;
            this.Hypotheque = hypotheque;
            this.CreditRelais = creditRelais;
            this.GarantieHypothecaire = garantieHypothecaire;
            this.ActiviteProfessionnelle = activiteProfessionnelle;
            // plusValues fills the property serialized under the hyphenated key plus-Values, the
            // one member whose JSON name is not simply the camel-cased property name.
            this.PlusValues = plusValues;
            this.Contrats = contrats;
            this.DispositifFiscal = dispositifFiscal;
            this.RecuperationTVA = recuperationTVA;
            this.TvaParticuliere = tvaParticuliere;
            this.DeficitFoncier = deficitFoncier;
            this.DetentionSociete = detentionSociete;
            this.InformationsSCI = informationsSCI;
            this.MotivationVente = motivationVente;
            // The list reference itself is stored, not a copy, so items the caller adds or removes
            // afterwards show up in this instance, its JSON, its equality and its hash code.
            this.DelimiterAndAny = delimiterAndAny;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable dump with one indented "Name: value" line per property, in
            // constructor order rather than declaration order; the result is not JSON, and ToJson
            // gives the serialized form.
            var sb = new StringBuilder();
            // The header names the class literally, so renaming the class leaves this text
            // unchanged unless it is edited as well.
            sb.Append("class JsonInformationsVendeurs {\n");
            // StringBuilder.Append(object) writes nothing for null, so an unset property shows as
            // an empty value after its label, and nested model objects appear through their own
            // ToString.
            sb.Append("  Jouissance: ").Append(Jouissance).Append("\n");
            sb.Append("  Bail: ").Append(Bail).Append("\n");
            sb.Append("  BailRecent: ").Append(BailRecent).Append("\n");
            sb.Append("  MutationPrecedente: ").Append(MutationPrecedente).Append("\n");
            sb.Append("  AffectationVendeur: ").Append(AffectationVendeur).Append("\n");
            sb.Append("  TypeIndivision: ").Append(TypeIndivision).Append("\n");
            sb.Append("  PremiereMutation: ").Append(PremiereMutation).Append("\n");
            sb.Append("  SituationsParticulieres: ").Append(SituationsParticulieres).Append("\n");
            sb.Append("  SinistresEnCours: ").Append(SinistresEnCours).Append("\n");
            sb.Append("  SinistresCatastrophesNaturelles: ").Append(SinistresCatastrophesNaturelles).Append("\n");
            sb.Append("  EmpruntCopropriete: ").Append(EmpruntCopropriete).Append("\n");
            sb.Append("  SaisieEnCours: ").Append(SaisieEnCours).Append("\n");
            sb.Append("  Hypotheque: ").Append(Hypotheque).Append("\n");
            sb.Append("  CreditRelais: ").Append(CreditRelais).Append("\n");
            sb.Append("  GarantieHypothecaire: ").Append(GarantieHypothecaire).Append("\n");
            sb.Append("  ActiviteProfessionnelle: ").Append(ActiviteProfessionnelle).Append("\n");
            // PlusValues is labelled here by its property name, not by its JSON key plus-Values.
            sb.Append("  PlusValues: ").Append(PlusValues).Append("\n");
            sb.Append("  Contrats: ").Append(Contrats).Append("\n");
            sb.Append("  DispositifFiscal: ").Append(DispositifFiscal).Append("\n");
            sb.Append("  RecuperationTVA: ").Append(RecuperationTVA).Append("\n");
            sb.Append("  TvaParticuliere: ").Append(TvaParticuliere).Append("\n");
            sb.Append("  DeficitFoncier: ").Append(DeficitFoncier).Append("\n");
            sb.Append("  DetentionSociete: ").Append(DetentionSociete).Append("\n");
            sb.Append("  InformationsSCI: ").Append(InformationsSCI).Append("\n");
            sb.Append("  MotivationVente: ").Append(MotivationVente).Append("\n");
            // List<object> does not override ToString, so this line prints the list's type name
            // rather than its items; use ToJson or the list itself to see the contents.
            sb.Append("  DelimiterAndAny: ").Append(DelimiterAndAny).Append("\n");
            // The closing line ends with a newline like every other line, so dumps of several
            // objects appended together stay one block each.
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes the whole object with indentation through Newtonsoft.Json, following the
            // DataContract and DataMember rules above, so null properties are skipped and keys use
            // the DataMember names. Being virtual, it can be overridden by a subclass to change
            // the format.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns a null argument, or an object of an unrelated type, into null,
            // which the typed overload then rejects. Comparing with a string or with null
            // therefore returns false instead of throwing. A subclass instance passes the cast and
            // is compared on these properties only.
            return this.Equals(input as JsonInformationsVendeurs);
        }

        /// <summary>
        /// Returns true if JsonInformationsVendeurs instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonInformationsVendeurs to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonInformationsVendeurs input)
        {
            // A null argument is never equal, which also covers every failed cast forwarded by
            // Equals(object).
            if (input == null)
                return false;

            // Properties are compared in constructor order, and the chain stops at the first
            // mismatch. For reference members, both null counts as equal, this side null with the
            // other set counts as unequal, and otherwise the member's own Equals decides.
            // Object-typed members such as SituationsParticulieres rely on the Equals of the
            // stored runtime object, and string members compare by text. DelimiterAndAny is equal
            // when both lists are null, or when both are set and SequenceEqual finds the same
            // items in the same order, so [1, 2] and [2, 1] differ and a null list never equals an
            // empty one.
            return 
                (
                    this.Jouissance == input.Jouissance ||
                    (this.Jouissance != null &&
                    this.Jouissance.Equals(input.Jouissance))
                ) && 
                (
                    this.Bail == input.Bail ||
                    (this.Bail != null &&
                    this.Bail.Equals(input.Bail))
                ) && 
                (
                    this.BailRecent == input.BailRecent ||
                    this.BailRecent.Equals(input.BailRecent)
                ) && 
                (
                    this.MutationPrecedente == input.MutationPrecedente ||
                    (this.MutationPrecedente != null &&
                    this.MutationPrecedente.Equals(input.MutationPrecedente))
                ) && 
                (
                    this.AffectationVendeur == input.AffectationVendeur ||
                    (this.AffectationVendeur != null &&
                    this.AffectationVendeur.Equals(input.AffectationVendeur))
                ) && 
                (
                    this.TypeIndivision == input.TypeIndivision ||
                    this.TypeIndivision.Equals(input.TypeIndivision)
                ) && 
                (
                    this.PremiereMutation == input.PremiereMutation ||
                    this.PremiereMutation.Equals(input.PremiereMutation)
                ) && 
                (
                    this.SituationsParticulieres == input.SituationsParticulieres ||
                    (this.SituationsParticulieres != null &&
                    this.SituationsParticulieres.Equals(input.SituationsParticulieres))
                ) && 
                (
                    this.SinistresEnCours == input.SinistresEnCours ||
                    (this.SinistresEnCours != null &&
                    this.SinistresEnCours.Equals(input.SinistresEnCours))
                ) && 
                (
                    this.SinistresCatastrophesNaturelles == input.SinistresCatastrophesNaturelles ||
                    (this.SinistresCatastrophesNaturelles != null &&
                    this.SinistresCatastrophesNaturelles.Equals(input.SinistresCatastrophesNaturelles))
                ) && 
                (
                    this.EmpruntCopropriete == input.EmpruntCopropriete ||
                    (this.EmpruntCopropriete != null &&
                    this.EmpruntCopropriete.Equals(input.EmpruntCopropriete))
                ) && 
                (
                    this.SaisieEnCours == input.SaisieEnCours ||
                    this.SaisieEnCours.Equals(input.SaisieEnCours)
                ) && 
                (
                    this.Hypotheque == input.Hypotheque ||
                    this.Hypotheque.Equals(input.Hypotheque)
                ) && 
                (
                    this.CreditRelais == input.CreditRelais ||
                    this.CreditRelais.Equals(input.CreditRelais)
                ) && 
                (
                    this.GarantieHypothecaire == input.GarantieHypothecaire ||
                    this.GarantieHypothecaire.Equals(input.GarantieHypothecaire)
                ) && 
                (
                    this.ActiviteProfessionnelle == input.ActiviteProfessionnelle ||
                    this.ActiviteProfessionnelle.Equals(input.ActiviteProfessionnelle)
                ) && 
                (
                    this.PlusValues == input.PlusValues ||
                    (this.PlusValues != null &&
                    this.PlusValues.Equals(input.PlusValues))
                ) && 
                (
                    this.Contrats == input.Contrats ||
                    (this.Contrats != null &&
                    this.Contrats.Equals(input.Contrats))
                ) && 
                (
                    this.DispositifFiscal == input.DispositifFiscal ||
                    (this.DispositifFiscal != null &&
                    this.DispositifFiscal.Equals(input.DispositifFiscal))
                ) && 
                (
                    this.RecuperationTVA == input.RecuperationTVA ||
                    this.RecuperationTVA.Equals(input.RecuperationTVA)
                ) && 
                (
                    this.TvaParticuliere == input.TvaParticuliere ||
                    this.TvaParticuliere.Equals(input.TvaParticuliere)
                ) && 
                (
                    this.DeficitFoncier == input.DeficitFoncier ||
                    this.DeficitFoncier.Equals(input.DeficitFoncier)
                ) && 
                (
                    this.DetentionSociete == input.DetentionSociete ||
                    this.DetentionSociete.Equals(input.DetentionSociete)
                ) && 
                (
                    this.InformationsSCI == input.InformationsSCI ||
                    (this.InformationsSCI != null &&
                    this.InformationsSCI.Equals(input.InformationsSCI))
                ) && 
                (
                    this.MotivationVente == input.MotivationVente ||
                    (this.MotivationVente != null &&
                    this.MotivationVente.Equals(input.MotivationVente))
                ) && 
                (
                    this.DelimiterAndAny == input.DelimiterAndAny ||
                    this.DelimiterAndAny != null &&
                    input.DelimiterAndAny != null &&
                    this.DelimiterAndAny.SequenceEqual(input.DelimiterAndAny)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around the int range instead of
            // throwing OverflowException in a build that checks arithmetic; with this many terms
            // the value wraps routinely, and wrapping does no harm to a hash.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and folds each property in as hash * 59 + memberHash. Two
                // contributions a and then b give (41 * 59 + a) * 59 + b = (2419 + a) * 59 + b.
                // The fold follows constructor order, so reordering these lines changes every hash
                // produced.
                int hashCode = 41;

                // A null reference member is skipped rather than hashed as zero, so it neither
                // multiplies nor adds. Two instances that Equals treats as equal have nulls in the
                // same members, so they skip the same steps and reach the same hash.
                if (this.Jouissance != null)
                    hashCode = hashCode * 59 + this.Jouissance.GetHashCode();
                if (this.Bail != null)
                    hashCode = hashCode * 59 + this.Bail.GetHashCode();
                // BailRecent, and the other members written like it, are always folded in without
                // a null test, matching the way Equals compares them without one.
                hashCode = hashCode * 59 + this.BailRecent.GetHashCode();
                if (this.MutationPrecedente != null)
                    hashCode = hashCode * 59 + this.MutationPrecedente.GetHashCode();
                if (this.AffectationVendeur != null)
                    hashCode = hashCode * 59 + this.AffectationVendeur.GetHashCode();
                hashCode = hashCode * 59 + this.TypeIndivision.GetHashCode();
                hashCode = hashCode * 59 + this.PremiereMutation.GetHashCode();
                if (this.SituationsParticulieres != null)
                    hashCode = hashCode * 59 + this.SituationsParticulieres.GetHashCode();
                if (this.SinistresEnCours != null)
                    hashCode = hashCode * 59 + this.SinistresEnCours.GetHashCode();
                if (this.SinistresCatastrophesNaturelles != null)
                    hashCode = hashCode * 59 + this.SinistresCatastrophesNaturelles.GetHashCode();
                if (this.EmpruntCopropriete != null)
                    hashCode = hashCode * 59 + this.EmpruntCopropriete.GetHashCode();
                hashCode = hashCode * 59 + this.SaisieEnCours.GetHashCode();
                hashCode = hashCode * 59 + this.Hypotheque.GetHashCode();
                hashCode = hashCode * 59 + this.CreditRelais.GetHashCode();
                hashCode = hashCode * 59 + this.GarantieHypothecaire.GetHashCode();
                hashCode = hashCode * 59 + this.ActiviteProfessionnelle.GetHashCode();
                if (this.PlusValues != null)
                    hashCode = hashCode * 59 + this.PlusValues.GetHashCode();
                if (this.Contrats != null)
                    hashCode = hashCode * 59 + this.Contrats.GetHashCode();
                if (this.DispositifFiscal != null)
                    hashCode = hashCode * 59 + this.DispositifFiscal.GetHashCode();
                hashCode = hashCode * 59 + this.RecuperationTVA.GetHashCode();
                hashCode = hashCode * 59 + this.TvaParticuliere.GetHashCode();
                hashCode = hashCode * 59 + this.DeficitFoncier.GetHashCode();
                hashCode = hashCode * 59 + this.DetentionSociete.GetHashCode();
                if (this.InformationsSCI != null)
                    hashCode = hashCode * 59 + this.InformationsSCI.GetHashCode();
                if (this.MotivationVente != null)
                    hashCode = hashCode * 59 + this.MotivationVente.GetHashCode();
                // Items are folded in list order with a null item counting as 0, in line with the
                // order-sensitive SequenceEqual in Equals. A list holding one null item multiplies
                // the running hash by 59, while an empty or null list leaves it unchanged. Those
                // two therefore share a hash even though Equals keeps them apart, which the hash
                // contract allows.
                if (this.DelimiterAndAny != null)
                    foreach (var item in this.DelimiterAndAny)
                        hashCode = hashCode * 59 + (item != null ? item.GetHashCode() : 0);
                // Every property feeds this value and every property has a public setter, so
                // changing a property after the instance is placed in a HashSet or used as a
                // dictionary key leaves it filed under its old hash.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so DataAnnotations validation of this object always succeeds at
            // the object level. None of the properties carries a validation attribute either, so
            // any rule on these fields has to be checked by the caller.
            yield break;
        }
    }
}
