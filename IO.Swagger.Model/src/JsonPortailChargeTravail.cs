/*
 * Carries eight nullable fields: a decimal identifier, a text label, and three pairs of decimal
 * counts and coefficients for 30, 60 and 90 days, mapped to JSON through the DataMember names. The
 * constructor copies its optional arguments unchanged into settable properties and computes
 * nothing, so no coefficient is derived from its count here. ToString and ToJson render the
 * values, Equals compares all eight fields by value, and GetHashCode combines the non-null ones so
 * that equal instances hash alike. Validation through IValidatableObject reports no errors.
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
    /// JsonPortailChargeTravail
    /// </summary>
    [DataContract]
    public class JsonPortailChargeTravail : IEquatable<JsonPortailChargeTravail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPortailChargeTravail" /> class.
        /// </summary>
        /// <param name="idClerc">IdClerc.</param>
        /// <param name="intituleClerc">IntituleClerc.</param>
        /// <param name="nombreActeASigne30Jours">NombreActeASigne30Jours.</param>
        /// <param name="coefficient30Jours">Coefficient30Jours.</param>
        /// <param name="nombreActeASigne60Jours">NombreActeASigne60Jours.</param>
        /// <param name="coefficient60Jours">Coefficient60Jours.</param>
        /// <param name="nombreActeASigne90Jours">NombreActeASigne90Jours.</param>
        /// <param name="coefficient90Jours">Coefficient90Jours.</param>
        public JsonPortailChargeTravail(decimal? idClerc = null, string intituleClerc = null, decimal? nombreActeASigne30Jours = null, decimal? coefficient30Jours = null, decimal? nombreActeASigne60Jours = null, decimal? coefficient60Jours = null, decimal? nombreActeASigne90Jours = null, decimal? coefficient90Jours = null)
        {
            // Values are stored without range or sign checks, so negative counts or coefficients
            // are kept as given, and a call with no arguments leaves all eight properties null.
            this.IdClerc = idClerc;
            this.IntituleClerc = intituleClerc;
            this.NombreActeASigne30Jours = nombreActeASigne30Jours;
            this.Coefficient30Jours = coefficient30Jours;
            this.NombreActeASigne60Jours = nombreActeASigne60Jours;
            this.Coefficient60Jours = coefficient60Jours;
            this.NombreActeASigne90Jours = nombreActeASigne90Jours;
            this.Coefficient90Jours = coefficient90Jours;
        }
        /// <summary>
        /// Gets or Sets IdClerc
        /// </summary>
        [DataMember(Name="idClerc", EmitDefaultValue=false)]
        public decimal? IdClerc { get; set; }
        /// <summary>
        /// Gets or Sets IntituleClerc
        /// </summary>
        [DataMember(Name="intituleClerc", EmitDefaultValue=false)]
        public string IntituleClerc { get; set; }
        /// <summary>
        /// Gets or Sets NombreActeASigne30Jours
        /// </summary>
        [DataMember(Name="nombreActeASigne30Jours", EmitDefaultValue=false)]
        public decimal? NombreActeASigne30Jours { get; set; }
        /// <summary>
        /// Gets or Sets Coefficient30Jours
        /// </summary>
        [DataMember(Name="coefficient30Jours", EmitDefaultValue=false)]
        public decimal? Coefficient30Jours { get; set; }
        /// <summary>
        /// Gets or Sets NombreActeASigne60Jours
        /// </summary>
        [DataMember(Name="nombreActeASigne60Jours", EmitDefaultValue=false)]
        public decimal? NombreActeASigne60Jours { get; set; }
        /// <summary>
        /// Gets or Sets Coefficient60Jours
        /// </summary>
        [DataMember(Name="coefficient60Jours", EmitDefaultValue=false)]
        public decimal? Coefficient60Jours { get; set; }
        /// <summary>
        /// Gets or Sets NombreActeASigne90Jours
        /// </summary>
        [DataMember(Name="nombreActeASigne90Jours", EmitDefaultValue=false)]
        public decimal? NombreActeASigne90Jours { get; set; }
        /// <summary>
        /// Gets or Sets Coefficient90Jours
        /// </summary>
        [DataMember(Name="coefficient90Jours", EmitDefaultValue=false)]
        public decimal? Coefficient90Jours { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Produces a labelled multi-line text with one line per field; it is not JSON.
            var sb = new StringBuilder();
            sb.Append("class JsonPortailChargeTravail {\n");
            // Append boxes the decimal?, and a null boxes to null and appends nothing. A value
            // goes through decimal.ToString with the current culture, so 1.5 can print as 1,5
            // under a culture that uses a comma separator, and trailing zeros of the stored scale,
            // as in 2.50, are kept.
            sb.Append("  IdClerc: ").Append(IdClerc).Append("\n");
            sb.Append("  IntituleClerc: ").Append(IntituleClerc).Append("\n");
            sb.Append("  NombreActeASigne30Jours: ").Append(NombreActeASigne30Jours).Append("\n");
            sb.Append("  Coefficient30Jours: ").Append(Coefficient30Jours).Append("\n");
            sb.Append("  NombreActeASigne60Jours: ").Append(NombreActeASigne60Jours).Append("\n");
            sb.Append("  Coefficient60Jours: ").Append(Coefficient60Jours).Append("\n");
            sb.Append("  NombreActeASigne90Jours: ").Append(NombreActeASigne90Jours).Append("\n");
            sb.Append("  Coefficient90Jours: ").Append(Coefficient90Jours).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET uses the DataMember names as keys and, with EmitDefaultValue false, skips
            // null properties. Unlike ToString, decimals are written with a dot whatever the
            // current culture, and a 0 value is still written, since the nullable default is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // Null, or an object that is not a JsonPortailChargeTravail, becomes null through the
            // as cast, and the typed overload returns false for it.
            return this.Equals(obj as JsonPortailChargeTravail);
        }

        /// <summary>
        /// Returns true if JsonPortailChargeTravail instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonPortailChargeTravail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPortailChargeTravail other)
        {
            // A reference test against null, since == is not overloaded for this class.
            if (other == null)
                return false;

            // Each pair is equal when both are null or both hold the same value, and the && chain
            // returns false at the first field that differs. Decimal equality is numeric, so 2.5
            // and 2.50 match even though ToString prints them differently; IntituleClerc is
            // compared exactly and case-sensitively.
            return 
                (
                    this.IdClerc == other.IdClerc ||
                    this.IdClerc != null &&
                    this.IdClerc.Equals(other.IdClerc)
                ) && 
                (
                    this.IntituleClerc == other.IntituleClerc ||
                    this.IntituleClerc != null &&
                    this.IntituleClerc.Equals(other.IntituleClerc)
                ) && 
                (
                    this.NombreActeASigne30Jours == other.NombreActeASigne30Jours ||
                    this.NombreActeASigne30Jours != null &&
                    this.NombreActeASigne30Jours.Equals(other.NombreActeASigne30Jours)
                ) && 
                (
                    this.Coefficient30Jours == other.Coefficient30Jours ||
                    this.Coefficient30Jours != null &&
                    this.Coefficient30Jours.Equals(other.Coefficient30Jours)
                ) && 
                (
                    this.NombreActeASigne60Jours == other.NombreActeASigne60Jours ||
                    this.NombreActeASigne60Jours != null &&
                    this.NombreActeASigne60Jours.Equals(other.NombreActeASigne60Jours)
                ) && 
                (
                    this.Coefficient60Jours == other.Coefficient60Jours ||
                    this.Coefficient60Jours != null &&
                    this.Coefficient60Jours.Equals(other.Coefficient60Jours)
                ) && 
                (
                    this.NombreActeASigne90Jours == other.NombreActeASigne90Jours ||
                    this.NombreActeASigne90Jours != null &&
                    this.NombreActeASigne90Jours.Equals(other.NombreActeASigne90Jours)
                ) && 
                (
                    this.Coefficient90Jours == other.Coefficient90Jours ||
                    this.Coefficient90Jours != null &&
                    this.Coefficient90Jours.Equals(other.Coefficient90Jours)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Needed so the multiply-and-add below cannot raise OverflowException in a build that
            // turns on checked arithmetic.
            unchecked // Overflow is fine, just wrap
            {
                // 41 seeds the hash, and each non-null field adds its own hash after a
                // multiplication by 59, in declaration order; with every field null the result
                // stays 41.
                int hash = 41;
                // A null field is skipped, not counted as zero, so the hash does not always
                // reflect which field holds a given value. Differing instances may therefore
                // collide, and Equals resolves that.
                if (this.IdClerc != null)
                    hash = hash * 59 + this.IdClerc.GetHashCode();
                if (this.IntituleClerc != null)
                    hash = hash * 59 + this.IntituleClerc.GetHashCode();
                if (this.NombreActeASigne30Jours != null)
                    hash = hash * 59 + this.NombreActeASigne30Jours.GetHashCode();
                if (this.Coefficient30Jours != null)
                    hash = hash * 59 + this.Coefficient30Jours.GetHashCode();
                if (this.NombreActeASigne60Jours != null)
                    hash = hash * 59 + this.NombreActeASigne60Jours.GetHashCode();
                if (this.Coefficient60Jours != null)
                    hash = hash * 59 + this.Coefficient60Jours.GetHashCode();
                if (this.NombreActeASigne90Jours != null)
                    hash = hash * 59 + this.NombreActeASigne90Jours.GetHashCode();
                // decimal.GetHashCode gives the same result for numerically equal values such as
                // 2.5 and 2.50, which keeps the hash consistent with the numeric comparison in
                // Equals.
                if (this.Coefficient90Jours != null)
                    hash = hash * 59 + this.Coefficient90Jours.GetHashCode();
                // Settable properties feed this value, so an instance changed after being added to
                // a dictionary or hash set can no longer be found there.
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // An empty iterator: validation returns no results, so any combination of values,
            // including all null, passes.
            yield break;
        }
    }

}
