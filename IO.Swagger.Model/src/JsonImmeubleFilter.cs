/*
 * Carries twenty-seven optional values. They are set once through an all-optional constructor or
 * later through public setters, then turned into text or JSON, or compared. Nothing is derived or
 * checked: ToString and ToJson read the same properties, Equals compares them field by field, and
 * GetHashCode mixes them in the same field order so that filters found equal also hash alike.
 * Serialization goes through Json.NET, which uses the DataMember names and skips null or default
 * values, so an instance with only a few values set yields a short JSON object. There is no shared
 * state and no required call order.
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
    /// The data-contract attribute makes Json.NET serialize only members tagged DataMember, under
    /// their Name values such as lotissementId rather than the C# property names, which is why
    /// every property below carries one.
    /// </summary>
    [DataContract]
    public class JsonImmeubleFilter :  IEquatable<JsonImmeubleFilter>, IValidatableObject
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeubleFilter" /> class.
        /// </summary>
        /// <param name="lotissementId">LotissementId.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="contactId">ContactId.</param>
        /// <param name="nombreResultats">NombreResultats.</param>
        /// <param name="pageNumero">PageNumero.</param>
        /// <param name="acteId">ActeId.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="interopId">InteropId.</param>
        /// <param name="numLot">NumLot.</param>
        /// <param name="villeNonExacte">VilleNonExacte.</param>
        /// <param name="nomLotissement">NomLotissement.</param>
        /// <param name="volume">Volume.</param>
        /// <param name="section">Section.</param>
        /// <param name="numero">Numero.</param>
        /// <param name="cles">Cles.</param>
        /// <param name="type">Type.</param>
        /// <param name="nom">Nom.</param>
        /// <param name="lotissement">Lotissement.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="codePostal">CodePostal.</param>
        /// <param name="codeInsee">CodeInsee.</param>
        /// <param name="numeroVoie">NumeroVoie.</param>
        /// <param name="typeVoie">TypeVoie.</param>
        /// <param name="nomVoie">NomVoie.</param>
        /// <param name="extensionNumeroVoie">ExtensionNumeroVoie.</param>
        public JsonImmeubleFilter(decimal? lotissementId = null, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null, decimal? contactId = null, decimal? nombreResultats = null, decimal? pageNumero = null, decimal? acteId = null, string adresse = null, string interopId = null, string numLot = null, string villeNonExacte = null, string nomLotissement = null, string volume = null, string section = null, string numero = null, decimal? cles = null, JsonTypeImmeuble type = default(JsonTypeImmeuble), string nom = null, bool? lotissement = null, string ville = null, string codePostal = null, decimal? codeInsee = null, string numeroVoie = null, JsonEnumTypeVoiesType typeVoie = default(JsonEnumTypeVoiesType), string nomVoie = null, JsonExtensionNumeroVoie extensionNumeroVoie = default(JsonExtensionNumeroVoie))
        {
            // Every argument defaults to null or to its type's default, so new
            // JsonImmeubleFilter() leaves every value unset and a caller can name just the
            // criteria it needs, e.g. new JsonImmeubleFilter(ville: "Lyon", pageNumero: 1); values
            // are stored exactly as passed, with no trimming, range check or copying.
            this.LotissementId = lotissementId;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.ContactId = contactId;
            // NombreResultats and PageNumero are decimal?, so values such as 2.5 or -1 are
            // accepted and serialized unchanged; nothing in this type restricts them to whole or
            // positive numbers.
            this.NombreResultats = nombreResultats;
            this.PageNumero = pageNumero;
            this.ActeId = acteId;
            // Adresse is one free-text value kept alongside the split parts NumeroVoie, TypeVoie,
            // NomVoie and ExtensionNumeroVoie; the type never keeps them consistent with each
            // other, so a caller may set either form or both.
            this.Adresse = adresse;
            this.InteropId = interopId;
            this.NumLot = numLot;
            this.VilleNonExacte = villeNonExacte;
            this.NomLotissement = nomLotissement;
            this.Volume = volume;
            this.Section = section;
            this.Numero = numero;
            this.Cles = cles;
            // Type, TypeVoie and ExtensionNumeroVoie take default(T) when omitted, and unlike the
            // other values they are compared and hashed below without a null test.
            this.Type = type;
            this.Nom = nom;
            // Lotissement is a three-state bool?: null means no value was given and is left out of
            // the JSON, while false is a real value that is serialized, compared, hashed and
            // printed as False.
            this.Lotissement = lotissement;
            this.Ville = ville;
            this.CodePostal = codePostal;
            // CodeInsee is numeric, so a code entered with leading zeros keeps no trace of them
            // once stored here, whereas CodePostal above stays a string and keeps its exact
            // characters.
            this.CodeInsee = codeInsee;
            this.NumeroVoie = numeroVoie;
            this.TypeVoie = typeVoie;
            this.NomVoie = nomVoie;
            this.ExtensionNumeroVoie = extensionNumeroVoie;
        }
        
        /// <summary>
        /// Gets or Sets LotissementId
        /// </summary>
        [DataMember(Name="lotissementId", EmitDefaultValue=false)]
        public decimal? LotissementId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets ContactId
        /// </summary>
        [DataMember(Name="contactId", EmitDefaultValue=false)]
        public decimal? ContactId { get; set; }

        /// <summary>
        /// Gets or Sets NombreResultats
        /// </summary>
        [DataMember(Name="nombreResultats", EmitDefaultValue=false)]
        public decimal? NombreResultats { get; set; }

        /// <summary>
        /// Gets or Sets PageNumero
        /// </summary>
        [DataMember(Name="pageNumero", EmitDefaultValue=false)]
        public decimal? PageNumero { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public string Adresse { get; set; }

        /// <summary>
        /// Gets or Sets InteropId
        /// </summary>
        [DataMember(Name="interopId", EmitDefaultValue=false)]
        public string InteropId { get; set; }

        /// <summary>
        /// Gets or Sets NumLot
        /// </summary>
        [DataMember(Name="numLot", EmitDefaultValue=false)]
        public string NumLot { get; set; }

        /// <summary>
        /// Gets or Sets VilleNonExacte
        /// </summary>
        [DataMember(Name="villeNonExacte", EmitDefaultValue=false)]
        public string VilleNonExacte { get; set; }

        /// <summary>
        /// Gets or Sets NomLotissement
        /// </summary>
        [DataMember(Name="nomLotissement", EmitDefaultValue=false)]
        public string NomLotissement { get; set; }

        /// <summary>
        /// Gets or Sets Volume
        /// </summary>
        [DataMember(Name="volume", EmitDefaultValue=false)]
        public string Volume { get; set; }

        /// <summary>
        /// Gets or Sets Section
        /// </summary>
        [DataMember(Name="section", EmitDefaultValue=false)]
        public string Section { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets Cles
        /// </summary>
        [DataMember(Name="cles", EmitDefaultValue=false)]
        public decimal? Cles { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeImmeuble Type { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets Lotissement
        /// </summary>
        [DataMember(Name="lotissement", EmitDefaultValue=false)]
        public bool? Lotissement { get; set; }

        /// <summary>
        /// Gets or Sets Ville
        /// </summary>
        [DataMember(Name="ville", EmitDefaultValue=false)]
        public string Ville { get; set; }

        /// <summary>
        /// Gets or Sets CodePostal
        /// </summary>
        [DataMember(Name="codePostal", EmitDefaultValue=false)]
        public string CodePostal { get; set; }

        /// <summary>
        /// Gets or Sets CodeInsee
        /// </summary>
        [DataMember(Name="codeInsee", EmitDefaultValue=false)]
        public decimal? CodeInsee { get; set; }

        /// <summary>
        /// Gets or Sets NumeroVoie
        /// </summary>
        [DataMember(Name="numeroVoie", EmitDefaultValue=false)]
        public string NumeroVoie { get; set; }

        /// <summary>
        /// Gets or Sets TypeVoie
        /// </summary>
        [DataMember(Name="typeVoie", EmitDefaultValue=false)]
        public JsonEnumTypeVoiesType TypeVoie { get; set; }

        /// <summary>
        /// Gets or Sets NomVoie
        /// </summary>
        [DataMember(Name="nomVoie", EmitDefaultValue=false)]
        public string NomVoie { get; set; }

        /// <summary>
        /// Gets or Sets ExtensionNumeroVoie
        /// </summary>
        [DataMember(Name="extensionNumeroVoie", EmitDefaultValue=false)]
        public JsonExtensionNumeroVoie ExtensionNumeroVoie { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "  Name: value" line per property in declaration
            // order; StringBuilder.Append with a null string or an empty nullable appends nothing,
            // so an unset value prints as "  Ville: " with nothing after the colon.
            var sb = new StringBuilder();
            sb.Append("class JsonImmeubleFilter {\n");
            // Each label is written by hand, so renaming a property leaves the old label in this
            // output until the matching line here is changed too.
            sb.Append("  LotissementId: ").Append(LotissementId).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  ContactId: ").Append(ContactId).Append("\n");
            sb.Append("  NombreResultats: ").Append(NombreResultats).Append("\n");
            sb.Append("  PageNumero: ").Append(PageNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  InteropId: ").Append(InteropId).Append("\n");
            sb.Append("  NumLot: ").Append(NumLot).Append("\n");
            sb.Append("  VilleNonExacte: ").Append(VilleNonExacte).Append("\n");
            sb.Append("  NomLotissement: ").Append(NomLotissement).Append("\n");
            sb.Append("  Volume: ").Append(Volume).Append("\n");
            sb.Append("  Section: ").Append(Section).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            // A set Cles prints with its decimal scale kept and the current culture's separator,
            // so 3.50 prints as 3.50, not 3.5.
            sb.Append("  Cles: ").Append(Cles).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            // Append(bool?) prints True or False for a set value, which differs from the lowercase
            // true or false that ToJson writes for the same field.
            sb.Append("  Lotissement: ").Append(Lotissement).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  CodeInsee: ").Append(CodeInsee).Append("\n");
            sb.Append("  NumeroVoie: ").Append(NumeroVoie).Append("\n");
            sb.Append("  TypeVoie: ").Append(TypeVoie).Append("\n");
            sb.Append("  NomVoie: ").Append(NomVoie).Append("\n");
            sb.Append("  ExtensionNumeroVoie: ").Append(ExtensionNumeroVoie).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with indentation; the DataMember names give camelCase keys and
            // EmitDefaultValue=false drops every null member, so a filter with only Ville set
            // yields a single "ville" key, plus Type, TypeVoie or ExtensionNumeroVoie if any of
            // them holds a non-default value. The method is virtual so derived types can replace
            // it.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null both for a null argument and for an object of an unrelated
            // type, and the typed overload then returns false, so a filter never equals, for
            // example, a string.
            return this.Equals(input as JsonImmeubleFilter);
        }

        /// <summary>
        /// Returns true if JsonImmeubleFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImmeubleFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImmeubleFilter input)
        {
            // A null input is unequal by rule; without this check the first read of
            // input.LotissementId below would throw NullReferenceException.
            if (input == null)
                return false;

            // Each clause accepts a pair when == finds them equal, which covers both being null,
            // or when this side is non-null and its Equals agrees; a null on one side only fails
            // both tests. Strings compare ordinally and case-sensitively, so Ville "Paris" against
            // "paris" makes the filters unequal, while decimal? compares by value, so 2.0 and 2.00
            // match. The && chain stops at the first mismatch.
            return 
                (
                    this.LotissementId == input.LotissementId ||
                    (this.LotissementId != null &&
                    this.LotissementId.Equals(input.LotissementId))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.ContactId == input.ContactId ||
                    (this.ContactId != null &&
                    this.ContactId.Equals(input.ContactId))
                ) && 
                (
                    this.NombreResultats == input.NombreResultats ||
                    (this.NombreResultats != null &&
                    this.NombreResultats.Equals(input.NombreResultats))
                ) && 
                (
                    this.PageNumero == input.PageNumero ||
                    (this.PageNumero != null &&
                    this.PageNumero.Equals(input.PageNumero))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.InteropId == input.InteropId ||
                    (this.InteropId != null &&
                    this.InteropId.Equals(input.InteropId))
                ) && 
                (
                    this.NumLot == input.NumLot ||
                    (this.NumLot != null &&
                    this.NumLot.Equals(input.NumLot))
                ) && 
                (
                    this.VilleNonExacte == input.VilleNonExacte ||
                    (this.VilleNonExacte != null &&
                    this.VilleNonExacte.Equals(input.VilleNonExacte))
                ) && 
                (
                    this.NomLotissement == input.NomLotissement ||
                    (this.NomLotissement != null &&
                    this.NomLotissement.Equals(input.NomLotissement))
                ) && 
                (
                    this.Volume == input.Volume ||
                    (this.Volume != null &&
                    this.Volume.Equals(input.Volume))
                ) && 
                (
                    this.Section == input.Section ||
                    (this.Section != null &&
                    this.Section.Equals(input.Section))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Cles == input.Cles ||
                    (this.Cles != null &&
                    this.Cles.Equals(input.Cles))
                ) && 
                (
                    this.Type == input.Type ||
                    this.Type.Equals(input.Type)
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.Lotissement == input.Lotissement ||
                    (this.Lotissement != null &&
                    this.Lotissement.Equals(input.Lotissement))
                ) && 
                (
                    this.Ville == input.Ville ||
                    (this.Ville != null &&
                    this.Ville.Equals(input.Ville))
                ) && 
                (
                    this.CodePostal == input.CodePostal ||
                    (this.CodePostal != null &&
                    this.CodePostal.Equals(input.CodePostal))
                ) && 
                (
                    this.CodeInsee == input.CodeInsee ||
                    (this.CodeInsee != null &&
                    this.CodeInsee.Equals(input.CodeInsee))
                ) && 
                (
                    this.NumeroVoie == input.NumeroVoie ||
                    (this.NumeroVoie != null &&
                    this.NumeroVoie.Equals(input.NumeroVoie))
                ) && 
                (
                    this.TypeVoie == input.TypeVoie ||
                    this.TypeVoie.Equals(input.TypeVoie)
                ) && 
                (
                    this.NomVoie == input.NomVoie ||
                    (this.NomVoie != null &&
                    this.NomVoie.Equals(input.NomVoie))
                ) && 
                (
                    this.ExtensionNumeroVoie == input.ExtensionNumeroVoie ||
                    this.ExtensionNumeroVoie.Equals(input.ExtensionNumeroVoie)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around the int range instead of
            // throwing OverflowException when the project is built with overflow checking turned
            // on.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and, for each field in declaration order, replaces the total with
                // total * 59 + field hash. Null fields are skipped entirely, which stays
                // consistent with Equals because two equal filters have nulls in the same places.
                // Order matters, so moving the same text from Nom to Ville generally changes the
                // result.
                int hashCode = 41;
                if (this.LotissementId != null)
                    hashCode = hashCode * 59 + this.LotissementId.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.ContactId != null)
                    hashCode = hashCode * 59 + this.ContactId.GetHashCode();
                if (this.NombreResultats != null)
                    hashCode = hashCode * 59 + this.NombreResultats.GetHashCode();
                if (this.PageNumero != null)
                    hashCode = hashCode * 59 + this.PageNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.InteropId != null)
                    hashCode = hashCode * 59 + this.InteropId.GetHashCode();
                if (this.NumLot != null)
                    hashCode = hashCode * 59 + this.NumLot.GetHashCode();
                if (this.VilleNonExacte != null)
                    hashCode = hashCode * 59 + this.VilleNonExacte.GetHashCode();
                if (this.NomLotissement != null)
                    hashCode = hashCode * 59 + this.NomLotissement.GetHashCode();
                if (this.Volume != null)
                    hashCode = hashCode * 59 + this.Volume.GetHashCode();
                if (this.Section != null)
                    hashCode = hashCode * 59 + this.Section.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Cles != null)
                    hashCode = hashCode * 59 + this.Cles.GetHashCode();
                // Type is mixed in unconditionally, as are TypeVoie and ExtensionNumeroVoie below,
                // so these three always add a step. With every other field null and these three
                // hashing to 0, the result is 41 * 59 * 59 * 59 = 8,420,539.
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Lotissement != null)
                    hashCode = hashCode * 59 + this.Lotissement.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.CodeInsee != null)
                    hashCode = hashCode * 59 + this.CodeInsee.GetHashCode();
                if (this.NumeroVoie != null)
                    hashCode = hashCode * 59 + this.NumeroVoie.GetHashCode();
                hashCode = hashCode * 59 + this.TypeVoie.GetHashCode();
                if (this.NomVoie != null)
                    hashCode = hashCode * 59 + this.NomVoie.GetHashCode();
                hashCode = hashCode * 59 + this.ExtensionNumeroVoie.GetHashCode();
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
            // Yields nothing, so this object-level DataAnnotations check never reports an error
            // whatever the values; no property carries a validation attribute either, so
            // validating an instance finds no errors.
            yield break;
        }
    }
}
