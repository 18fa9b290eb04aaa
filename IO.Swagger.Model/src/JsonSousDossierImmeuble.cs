/*
 * Holds one record of thirteen optional values (nullable decimals, a nullable flag, strings and a
 * nested JsonImmeuble) and maps them to camelCase JSON keys through DataMember attributes. The
 * constructor copies each argument straight into its property with no checks, so any mix of nulls
 * is a valid instance. ToJson hands the whole object to Json.NET, while ToString builds a labelled
 * plain-text dump. Equals and GetHashCode walk the same thirteen properties in the same order, so
 * an instance can serve as a dictionary or set key as long as no property changes while it is
 * stored there. Validate reports nothing, so DataAnnotations validation accepts every instance.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using IO.Swagger.Client;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSousDossierImmeuble
    /// </summary>
    [DataContract]
    public class JsonSousDossierImmeuble : IEquatable<JsonSousDossierImmeuble>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousDossierImmeuble" /> class.
        /// </summary>
        /// <param name="sousDossierImmeubleId">SousDossierImmeubleId.</param>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierId">SousDossierId.</param>
        /// <param name="immeubleClasse">ImmeubleClasse.</param>
        /// <param name="ordreNumero">OrdreNumero.</param>
        /// <param name="immeuble">Immeuble.</param>
        /// <param name="isLot">IsLot.</param>
        /// <param name="immeubleIntitule">ImmeubleIntitule.</param>
        /// <param name="immeubleIntituleSuite">ImmeubleIntituleSuite.</param>
        /// <param name="immeubleTeleacteCode">ImmeubleTeleacteCode.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        public JsonSousDossierImmeuble(decimal? sousDossierImmeubleId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierId = default(decimal?), decimal? immeubleClasse = default(decimal?), decimal? ordreNumero = default(decimal?), JsonImmeuble immeuble = default(JsonImmeuble), bool? isLot = default(bool?), string immeubleIntitule = default(string), string immeubleIntituleSuite = default(string), string immeubleTeleacteCode = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string))
        {
            // Each property takes its parameter unchanged, and an omitted argument leaves it null;
            // with EmitDefaultValue = false, a null property is later left out of the JSON
            // entirely rather than written as null.
            this.SousDossierImmeubleId = sousDossierImmeubleId;
            this.DossierId = dossierId;
            this.SousDossierId = sousDossierId;
            this.ImmeubleClasse = immeubleClasse;
            this.OrdreNumero = ordreNumero;
            // The JsonImmeuble argument is stored as a reference, so changes made later through
            // the caller's variable show up in this instance, in its JSON and in its hash.
            this.Immeuble = immeuble;
            // IsLot is tri-state: null means not given and is omitted from JSON, while false is a
            // real value and is written, because EmitDefaultValue only skips the default of bool?,
            // which is null.
            this.IsLot = isLot;
            this.ImmeubleIntitule = immeubleIntitule;
            this.ImmeubleIntituleSuite = immeubleIntituleSuite;
            this.ImmeubleTeleacteCode = immeubleTeleacteCode;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
        }

        /// <summary>
        /// Gets or Sets SousDossierImmeubleId
        /// </summary>
        [DataMember(Name = "sousDossierImmeubleId", EmitDefaultValue = false)]
        public decimal? SousDossierImmeubleId { get; set; }

        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name = "dossierId", EmitDefaultValue = false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierId
        /// </summary>
        [DataMember(Name = "sousDossierId", EmitDefaultValue = false)]
        public decimal? SousDossierId { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleClasse
        /// </summary>
        [DataMember(Name = "immeubleClasse", EmitDefaultValue = false)]
        public decimal? ImmeubleClasse { get; set; }

        /// <summary>
        /// Gets or Sets OrdreNumero
        /// </summary>
        [DataMember(Name = "ordreNumero", EmitDefaultValue = false)]
        public decimal? OrdreNumero { get; set; }

        /// <summary>
        /// Gets or Sets Immeuble
        /// </summary>
        [DataMember(Name = "immeuble", EmitDefaultValue = false)]
        public JsonImmeuble Immeuble { get; set; }

        /// <summary>
        /// Gets or Sets IsLot
        /// </summary>
        [DataMember(Name = "isLot", EmitDefaultValue = false)]
        public bool? IsLot { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleIntitule
        /// </summary>
        [DataMember(Name = "immeubleIntitule", EmitDefaultValue = false)]
        public string ImmeubleIntitule { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleIntituleSuite
        /// </summary>
        [DataMember(Name = "immeubleIntituleSuite", EmitDefaultValue = false)]
        public string ImmeubleIntituleSuite { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleTeleacteCode
        /// </summary>
        [DataMember(Name = "immeubleTeleacteCode", EmitDefaultValue = false)]
        public string ImmeubleTeleacteCode { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name = "repriseSoft", EmitDefaultValue = false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name = "repriseCrpcen", EmitDefaultValue = false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name = "repriseId", EmitDefaultValue = false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Values go through StringBuilder.Append(object), so a null property adds nothing
            // after its label (the line reads just "  DossierId: "). Decimals are formatted with
            // the current culture, so 1.5 may print as 1,5.
            var sb = new StringBuilder();
            sb.Append("class JsonSousDossierImmeuble {\n");
            sb.Append("  SousDossierImmeubleId: ").Append(SousDossierImmeubleId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierId: ").Append(SousDossierId).Append("\n");
            sb.Append("  ImmeubleClasse: ").Append(ImmeubleClasse).Append("\n");
            sb.Append("  OrdreNumero: ").Append(OrdreNumero).Append("\n");
            // The nested object is printed through its own ToString; when Immeuble is null the
            // line ends right after the label.
            sb.Append("  Immeuble: ").Append(Immeuble).Append("\n");
            // A bool? prints as True or False, or as nothing when null.
            sb.Append("  IsLot: ").Append(IsLot).Append("\n");
            sb.Append("  ImmeubleIntitule: ").Append(ImmeubleIntitule).Append("\n");
            sb.Append("  ImmeubleIntituleSuite: ").Append(ImmeubleIntituleSuite).Append("\n");
            sb.Append("  ImmeubleTeleacteCode: ").Append(ImmeubleTeleacteCode).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours DataContract and DataMember here: only the thirteen marked
            // properties are written, under their Name values, and EmitDefaultValue = false drops
            // the null ones. For example, an instance with only DossierId set serializes to an
            // indented object holding just the dossierId key. Immeuble is nested according to its
            // own type's contract.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as-cast turns null, or any object that is neither this type nor derived from it,
            // into null, which the typed overload answers with false, so mixed-type comparisons
            // never throw.
            return this.Equals(input as JsonSousDossierImmeuble);
        }

        /// <summary>
        /// Returns true if JsonSousDossierImmeuble instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousDossierImmeuble to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousDossierImmeuble input)
        {
            // A null argument is never equal, which keeps x.Equals(null) false on both overloads.
            if (input == null)
                return false;

            // Every property must match for a true result, and the first mismatch short-circuits
            // the rest. For decimal? and bool? the == test is already true when both are null or
            // the values are equal. Decimal comparison is numeric, so 1.0 and 1.00 count as equal
            // even though ToString prints them differently. Strings compare ordinally and
            // case-sensitively, so "A" and "a" differ, and an empty string does not equal null.
            // When == fails for Immeuble, the comparison falls back to JsonImmeuble.Equals.
            return 
                (
                    this.SousDossierImmeubleId == input.SousDossierImmeubleId ||
                    (this.SousDossierImmeubleId != null &&
                    this.SousDossierImmeubleId.Equals(input.SousDossierImmeubleId))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierId == input.SousDossierId ||
                    (this.SousDossierId != null &&
                    this.SousDossierId.Equals(input.SousDossierId))
                ) && 
                (
                    this.ImmeubleClasse == input.ImmeubleClasse ||
                    (this.ImmeubleClasse != null &&
                    this.ImmeubleClasse.Equals(input.ImmeubleClasse))
                ) && 
                (
                    this.OrdreNumero == input.OrdreNumero ||
                    (this.OrdreNumero != null &&
                    this.OrdreNumero.Equals(input.OrdreNumero))
                ) && 
                (
                    this.Immeuble == input.Immeuble ||
                    (this.Immeuble != null &&
                    this.Immeuble.Equals(input.Immeuble))
                ) && 
                (
                    this.IsLot == input.IsLot ||
                    (this.IsLot != null &&
                    this.IsLot.Equals(input.IsLot))
                ) && 
                (
                    this.ImmeubleIntitule == input.ImmeubleIntitule ||
                    (this.ImmeubleIntitule != null &&
                    this.ImmeubleIntitule.Equals(input.ImmeubleIntitule))
                ) && 
                (
                    this.ImmeubleIntituleSuite == input.ImmeubleIntituleSuite ||
                    (this.ImmeubleIntituleSuite != null &&
                    this.ImmeubleIntituleSuite.Equals(input.ImmeubleIntituleSuite))
                ) && 
                (
                    this.ImmeubleTeleacteCode == input.ImmeubleTeleacteCode ||
                    (this.ImmeubleTeleacteCode != null &&
                    this.ImmeubleTeleacteCode.Equals(input.ImmeubleTeleacteCode))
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Only non-null properties are hashed, in declaration order, drawn from the same set
            // Equals compares, so equal instances get equal codes as long as each field type
            // hashes consistently with its Equals.
            unchecked // Overflow is fine, just wrap
            {
                // Worked example: with only DossierId set, the result is 41 * 59 + hash(DossierId)
                // = 2419 + hash(DossierId). An instance with only SousDossierId set to that same
                // value gets the same code, because skipped nulls leave no trace; Equals still
                // tells the two apart.
                int hashCode = 41;
                // Decimal hashing follows the numeric value, so 2.0 and 2.00 hash alike, which
                // keeps this consistent with Equals.
                if (this.SousDossierImmeubleId != null)
                    hashCode = (hashCode * 59) + this.SousDossierImmeubleId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = (hashCode * 59) + this.DossierId.GetHashCode();
                if (this.SousDossierId != null)
                    hashCode = (hashCode * 59) + this.SousDossierId.GetHashCode();
                if (this.ImmeubleClasse != null)
                    hashCode = (hashCode * 59) + this.ImmeubleClasse.GetHashCode();
                if (this.OrdreNumero != null)
                    hashCode = (hashCode * 59) + this.OrdreNumero.GetHashCode();
                // The nested contribution is whatever JsonImmeuble.GetHashCode returns.
                if (this.Immeuble != null)
                    hashCode = (hashCode * 59) + this.Immeuble.GetHashCode();
                // Only null is skipped: bool hashes to 0 for false and 1 for true, so false adds 0
                // but still multiplies the running value by 59.
                if (this.IsLot != null)
                    hashCode = (hashCode * 59) + this.IsLot.GetHashCode();
                if (this.ImmeubleIntitule != null)
                    hashCode = (hashCode * 59) + this.ImmeubleIntitule.GetHashCode();
                if (this.ImmeubleIntituleSuite != null)
                    hashCode = (hashCode * 59) + this.ImmeubleIntituleSuite.GetHashCode();
                if (this.ImmeubleTeleacteCode != null)
                    hashCode = (hashCode * 59) + this.ImmeubleTeleacteCode.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = (hashCode * 59) + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = (hashCode * 59) + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = (hashCode * 59) + this.RepriseId.GetHashCode();
                // Wrapped int arithmetic means the result can be negative, so callers must not
                // assume a non-negative code.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // yield break makes this an iterator that produces an empty sequence, so no
            // combination of values, including all-null, ever yields a validation error.
            yield break;
        }
    }

}
