/*
 * Holds eleven optional search values (nine strings, a bool? and two other model types), which
 * callers set through the constructor or the public setters and then turn into debug text,
 * indented JSON or an equality key. Newtonsoft.Json writes only the [DataMember] properties, under
 * the camelCase names given there. EmitDefaultValue=false drops each property that is null, so
 * unset criteria never reach the JSON. Equals and GetHashCode walk the same eleven properties in
 * the same order, so instances that are equal field by field hash alike. Object validation through
 * IValidatableObject reports nothing.
 */
using System;
using System.Text;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;




namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonPersonneMoraleFilter
    /// </summary>
    [DataContract]
    public class JsonPersonneMoraleFilter : IEquatable<JsonPersonneMoraleFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonneMoraleFilter" /> class.
        /// </summary>
        /// <param name="denominationSociale">DenominationSociale.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="hasRCS">HasRCS.</param>
        /// <param name="codePostal">CodePostal.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="numeroRCS">NumeroRCS.</param>
        /// <param name="categorie">Categorie.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="nom">Nom.</param>
        public JsonPersonneMoraleFilter(string denominationSociale = null, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null, bool? hasRCS = null, string codePostal = null, string ville = null, string numeroRCS = null, JsonCategorie categorie = default(JsonCategorie), JsonLibelle libelle = null, string nom = null)
        {
            // Each argument is stored as given, with no checks. So new JsonPersonneMoraleFilter()
            // yields an instance whose properties are all null or default(JsonCategorie), and
            // callers can then set only the criteria they need.
            this.DenominationSociale = denominationSociale;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            // HasRCS is a bool?, so it has three states. Null is left out of the JSON, while true
            // and false are both written, because only null is the default for this type.
            this.HasRCS = hasRCS;
            this.CodePostal = codePostal;
            this.Ville = ville;
            this.NumeroRCS = numeroRCS;
            this.Categorie = categorie;
            this.Libelle = libelle;
            this.Nom = nom;
        }
        
        /// <summary>
        /// Gets or Sets DenominationSociale
        /// </summary>
        [DataMember(Name="denominationSociale", EmitDefaultValue=false)]
        public string DenominationSociale { get; set; }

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
        /// Gets or Sets HasRCS
        /// </summary>
        [DataMember(Name="hasRCS", EmitDefaultValue=false)]
        public bool? HasRCS { get; set; }

        /// <summary>
        /// Gets or Sets CodePostal
        /// </summary>
        [DataMember(Name="codePostal", EmitDefaultValue=false)]
        public string CodePostal { get; set; }

        /// <summary>
        /// Gets or Sets Ville
        /// </summary>
        [DataMember(Name="ville", EmitDefaultValue=false)]
        public string Ville { get; set; }

        /// <summary>
        /// Gets or Sets NumeroRCS
        /// </summary>
        [DataMember(Name="numeroRCS", EmitDefaultValue=false)]
        public string NumeroRCS { get; set; }

        /// <summary>
        /// Gets or Sets Categorie
        /// </summary>
        [DataMember(Name="categorie", EmitDefaultValue=false)]
        public JsonCategorie Categorie { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public JsonLibelle Libelle { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds multi-line debug text with one "  Name: value" line per property in
            // declaration order. StringBuilder.Append writes nothing for a null value, so an unset
            // field shows as its label followed directly by the newline.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonneMoraleFilter {\n");
            sb.Append("  DenominationSociale: ").Append(DenominationSociale).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            // A boxed bool? prints as True or False, or as nothing when null.
            sb.Append("  HasRCS: ").Append(HasRCS).Append("\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  NumeroRCS: ").Append(NumeroRCS).Append("\n");
            // Categorie and Libelle are written through their own ToString, so their text here is
            // whatever those types produce.
            sb.Append("  Categorie: ").Append(Categorie).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Newtonsoft.Json using the DataMember names, such as
            // denominationSociale. Null properties are dropped because of EmitDefaultValue=false,
            // so an all-null filter serializes to an empty object {}.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null both for null input and for an object of another type, and
            // the typed Equals then returns false. So comparing with a string or a different model
            // returns false rather than throwing.
            return this.Equals(input as JsonPersonneMoraleFilter);
        }

        /// <summary>
        /// Returns true if JsonPersonneMoraleFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonneMoraleFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonneMoraleFilter input)
        {
            // Null input is unequal. There is no shortcut for the same reference, so comparing an
            // instance with itself still walks every property.
            if (input == null)
                return false;

            // Every property must match. == catches both-null and identical values; otherwise the
            // left value's Equals is called only when it is non-null, so null on this side against
            // a value on the other side is unequal. String comparison is ordinal and
            // case-sensitive, so "Paris" and "PARIS" differ.
            return 
                (
                    this.DenominationSociale == input.DenominationSociale ||
                    (this.DenominationSociale != null &&
                    this.DenominationSociale.Equals(input.DenominationSociale))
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
                    this.HasRCS == input.HasRCS ||
                    (this.HasRCS != null &&
                    this.HasRCS.Equals(input.HasRCS))
                ) && 
                (
                    this.CodePostal == input.CodePostal ||
                    (this.CodePostal != null &&
                    this.CodePostal.Equals(input.CodePostal))
                ) && 
                (
                    this.Ville == input.Ville ||
                    (this.Ville != null &&
                    this.Ville.Equals(input.Ville))
                ) && 
                (
                    this.NumeroRCS == input.NumeroRCS ||
                    (this.NumeroRCS != null &&
                    this.NumeroRCS.Equals(input.NumeroRCS))
                ) && 
                (
                    this.Categorie == input.Categorie ||
                    (this.Categorie != null &&
                    this.Categorie.Equals(input.Categorie))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Each step multiplies by 59 and adds a field hash, so with several fields the value
            // soon leaves int range. Unchecked keeps this from throwing OverflowException even in
            // a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from the seed 41 and skips a null property entirely, which matches
                // Equals, where both sides must then be null. Example: with only
                // DenominationSociale set and a hash of 7, the result is 41 * 59 + 7 = 2426.
                int hashCode = 41;
                if (this.DenominationSociale != null)
                    hashCode = hashCode * 59 + this.DenominationSociale.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // A non-null HasRCS adds the bool hash, 1 for true and 0 for false, but still
                // multiplies by 59. Only HasRCS = false gives 2419, while an all-null filter stays
                // at 41.
                if (this.HasRCS != null)
                    hashCode = hashCode * 59 + this.HasRCS.GetHashCode();
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                if (this.NumeroRCS != null)
                    hashCode = hashCode * 59 + this.NumeroRCS.GetHashCode();
                if (this.Categorie != null)
                    hashCode = hashCode * 59 + this.Categorie.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                // Setting Nom after DenominationSociale continues the chain: with hashes 7 and 3,
                // the result is (41 * 59 + 7) * 59 + 3 = 143137. String hash codes are not
                // guaranteed stable across processes, so these values must not be stored or sent
                // elsewhere.
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                // Any property hashed here must also be compared in Equals, or equal instances
                // could get different hashes.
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
            // Yields no results, so object-level validation always passes. No property carries a
            // validation attribute either, so any value, including none at all, is accepted.
            yield break;
        }
    }
}
