/*
 * Carries eleven optional values (nullable decimals, strings and one nullable flag) that map to
 * camelCase JSON keys through DataMember attributes. Nothing in the type interprets them: the
 * constructor stores each argument as given, ToJson passes the object to Json.NET, and ToString
 * writes a labelled text dump. Equals and GetHashCode walk the same eleven properties in the same
 * order, so instances work as dictionary or set keys while they are left unchanged. Validate
 * reports no errors, so DataAnnotations validation accepts every instance.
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
    /// JsonSousDossierImmeubleFilter
    /// </summary>
    [DataContract]
    public class JsonSousDossierImmeubleFilter : IEquatable<JsonSousDossierImmeubleFilter>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousDossierImmeubleFilter" /> class.
        /// </summary>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierId">SousDossierId.</param>
        /// <param name="immeubleId">ImmeubleId.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="classeImmeuble">ClasseImmeuble.</param>
        /// <param name="nombreResultats">NombreResultats.</param>
        /// <param name="pageNumero">PageNumero.</param>
        /// <param name="immeubleTeleacteCode">ImmeubleTeleacteCode.</param>
        /// <param name="triSurimmeubleTeleacteCode">TriSurimmeubleTeleacteCode.</param>
        public JsonSousDossierImmeubleFilter(decimal? dossierId = default(decimal?), decimal? sousDossierId = default(decimal?), decimal? immeubleId = default(decimal?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), decimal? classeImmeuble = default(decimal?), decimal? nombreResultats = default(decimal?), decimal? pageNumero = default(decimal?), string immeubleTeleacteCode = default(string), bool? triSurimmeubleTeleacteCode = default(bool?))
        {
            // No range or format checks happen here, so negative or zero decimals and empty
            // strings are stored as given. Every parameter defaults to null, and a null value
            // later means its key is omitted from the JSON.
            this.DossierId = dossierId;
            this.SousDossierId = sousDossierId;
            this.ImmeubleId = immeubleId;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.ClasseImmeuble = classeImmeuble;
            // NombreResultats and PageNumero are decimal?, so fractional values such as 2.5 are
            // accepted and serialized unchanged; nothing here rounds or bounds them.
            this.NombreResultats = nombreResultats;
            this.PageNumero = pageNumero;
            this.ImmeubleTeleacteCode = immeubleTeleacteCode;
            // TriSurimmeubleTeleacteCode is tri-state: null is left out of the JSON, while an
            // explicit false is still written because false is not the default of bool?.
            this.TriSurimmeubleTeleacteCode = triSurimmeubleTeleacteCode;
        }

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
        /// Gets or Sets ImmeubleId
        /// </summary>
        [DataMember(Name = "immeubleId", EmitDefaultValue = false)]
        public decimal? ImmeubleId { get; set; }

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
        /// Gets or Sets ClasseImmeuble
        /// </summary>
        [DataMember(Name = "classeImmeuble", EmitDefaultValue = false)]
        public decimal? ClasseImmeuble { get; set; }

        /// <summary>
        /// Gets or Sets NombreResultats
        /// </summary>
        [DataMember(Name = "nombreResultats", EmitDefaultValue = false)]
        public decimal? NombreResultats { get; set; }

        /// <summary>
        /// Gets or Sets PageNumero
        /// </summary>
        [DataMember(Name = "pageNumero", EmitDefaultValue = false)]
        public decimal? PageNumero { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleTeleacteCode
        /// </summary>
        [DataMember(Name = "immeubleTeleacteCode", EmitDefaultValue = false)]
        public string ImmeubleTeleacteCode { get; set; }

        /// <summary>
        /// Gets or Sets TriSurimmeubleTeleacteCode
        /// </summary>
        [DataMember(Name = "triSurimmeubleTeleacteCode", EmitDefaultValue = false)]
        public bool? TriSurimmeubleTeleacteCode { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each value is appended through Append(object): a null leaves an empty slot after the
            // label, and decimals use the current culture, so PageNumero = 1.5 may appear as 1,5
            // under a comma-decimal culture.
            var sb = new StringBuilder();
            sb.Append("class JsonSousDossierImmeubleFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierId: ").Append(SousDossierId).Append("\n");
            sb.Append("  ImmeubleId: ").Append(ImmeubleId).Append("\n");
            // Strings are written raw, without quotes, so an empty RepriseSoft and a null one
            // produce the same line.
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  ClasseImmeuble: ").Append(ClasseImmeuble).Append("\n");
            sb.Append("  NombreResultats: ").Append(NombreResultats).Append("\n");
            sb.Append("  PageNumero: ").Append(PageNumero).Append("\n");
            sb.Append("  ImmeubleTeleacteCode: ").Append(ImmeubleTeleacteCode).Append("\n");
            // The flag prints as True or False, or as blank when null.
            sb.Append("  TriSurimmeubleTeleacteCode: ").Append(TriSurimmeubleTeleacteCode).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only properties marked with DataMember are written, under their Name values, and
            // null ones are dropped. For example, new JsonSousDossierImmeubleFilter(pageNumero: 1)
            // produces an indented object with a single pageNumero key.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Objects of other types, and null, become null through the as-cast and so compare
            // unequal without throwing.
            return this.Equals(input as JsonSousDossierImmeubleFilter);
        }

        /// <summary>
        /// Returns true if JsonSousDossierImmeubleFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousDossierImmeubleFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousDossierImmeubleFilter input)
        {
            // This guard makes the typed path return false for x.Equals(null) instead of
            // dereferencing input.
            if (input == null)
                return false;

            // All eleven properties must match, and evaluation stops at the first difference. The
            // == test on decimal? and bool? is already true for both-null or equal values, and
            // decimal comparison is numeric, so PageNumero values of 1 and 1.0 match. Strings use
            // ordinal, case-sensitive comparison, so RepriseId values "abc" and "ABC" differ, and
            // an empty string does not equal null.
            return 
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
                    this.ImmeubleId == input.ImmeubleId ||
                    (this.ImmeubleId != null &&
                    this.ImmeubleId.Equals(input.ImmeubleId))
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
                    this.ClasseImmeuble == input.ClasseImmeuble ||
                    (this.ClasseImmeuble != null &&
                    this.ClasseImmeuble.Equals(input.ClasseImmeuble))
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
                    this.ImmeubleTeleacteCode == input.ImmeubleTeleacteCode ||
                    (this.ImmeubleTeleacteCode != null &&
                    this.ImmeubleTeleacteCode.Equals(input.ImmeubleTeleacteCode))
                ) && 
                (
                    this.TriSurimmeubleTeleacteCode == input.TriSurimmeubleTeleacteCode ||
                    (this.TriSurimmeubleTeleacteCode != null &&
                    this.TriSurimmeubleTeleacteCode.Equals(input.TriSurimmeubleTeleacteCode))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Only non-null properties are combined, in declaration order, from the same set
            // Equals uses, so equal instances hash alike.
            unchecked // Overflow is fine, just wrap
            {
                // Example: with only DossierId = a and PageNumero = b set, the code is (41 * 59 +
                // h(a)) * 59 + h(b). Because order matters, swapping the two values between the
                // fields gives a different code unless h(a) equals h(b).
                int hashCode = 41;
                if (this.DossierId != null)
                    hashCode = (hashCode * 59) + this.DossierId.GetHashCode();
                if (this.SousDossierId != null)
                    hashCode = (hashCode * 59) + this.SousDossierId.GetHashCode();
                if (this.ImmeubleId != null)
                    hashCode = (hashCode * 59) + this.ImmeubleId.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = (hashCode * 59) + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = (hashCode * 59) + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = (hashCode * 59) + this.RepriseId.GetHashCode();
                if (this.ClasseImmeuble != null)
                    hashCode = (hashCode * 59) + this.ClasseImmeuble.GetHashCode();
                if (this.NombreResultats != null)
                    hashCode = (hashCode * 59) + this.NombreResultats.GetHashCode();
                // Numerically equal decimals hash the same, so PageNumero values of 1 and 1.00
                // agree here just as they do in Equals.
                if (this.PageNumero != null)
                    hashCode = (hashCode * 59) + this.PageNumero.GetHashCode();
                if (this.ImmeubleTeleacteCode != null)
                    hashCode = (hashCode * 59) + this.ImmeubleTeleacteCode.GetHashCode();
                // An explicit false adds 0, since bool hashes to 0 or 1, but it still multiplies
                // the running value by 59, so false and null usually give different codes.
                if (this.TriSurimmeubleTeleacteCode != null)
                    hashCode = (hashCode * 59) + this.TriSurimmeubleTeleacteCode.GetHashCode();
                // Wraparound can leave this value negative, which is acceptable for hash use.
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
            // yield break makes the method an iterator over an empty sequence, so no combination
            // of values, including all-null, ever fails validation.
            yield break;
        }
    }

}
