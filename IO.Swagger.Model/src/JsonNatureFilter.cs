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
    /// Two optional ids. An id left null is omitted from the JSON, so only the ids that are set are
    /// sent.
    /// </summary>
    [DataContract]
    public class JsonNatureFilter : IEquatable<JsonNatureFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonNatureFilter" /> class.
        /// </summary>
        /// <param name="naturePereId">naturePereId.</param>
        /// <param name="sousNatureId">sousNatureId.</param>
        public JsonNatureFilter(decimal? naturePereId = default, decimal? sousNatureId = default)
        {
            NaturePereId = naturePereId;
            SousNatureId = sousNatureId;
        }
        #region Properties
        /// <summary>
        /// Gets or Sets NaturePereId
        /// </summary>
        [DataMember(Name = "naturePereId", EmitDefaultValue = false)]
        public decimal? NaturePereId { get; set; }
        /// <summary>
        /// Gets or Sets SousNatureId
        /// </summary>
        [DataMember(Name = "sousNatureId", EmitDefaultValue = false)]
        public decimal? SousNatureId { get; set; }
        #endregion

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonNatureFilter {\n");
            // A null id prints as an empty value after its label.
            sb.Append("  NaturePereId: ").Append(NaturePereId).Append("\n");
            sb.Append("  SousNatureId: ").Append(SousNatureId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type becomes null through "as" and compares
            // unequal.
            return this.Equals(input as JsonNatureFilter);
        }

        /// <summary>
        /// Returns true if JsonNatureFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonNatureFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonNatureFilter input)
        {
            if (input == null)
                return false;

            // Both ids must match. Null matches only null, and values compare numerically, so 5m
            // equals 5.0m.
            return 
                (
                    this.NaturePereId == input.NaturePereId ||
                    (this.NaturePereId != null &&
                    this.NaturePereId.Equals(input.NaturePereId))
                ) && 
                (
                    this.SousNatureId == input.SousNatureId ||
                    (this.SousNatureId != null &&
                    this.SousNatureId.Equals(input.SousNatureId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // With both ids set, the hash is (2419 + h1) * 59 + h2 = 142721 + 59 * h1 + h2,
                // wrapping on overflow. Nulls are skipped, so a filter with only NaturePereId = 3
                // and one with only SousNatureId = 3 hash alike, but Equals still tells them
                // apart.
                int hashCode = 41;
                if (this.NaturePereId != null)
                    hashCode = hashCode * 59 + this.NaturePereId.GetHashCode();
                if (this.SousNatureId != null)
                    hashCode = hashCode * 59 + this.SousNatureId.GetHashCode();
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
            // No checks run, so both ids may be null at once.
            yield break;
        }
    }
}
