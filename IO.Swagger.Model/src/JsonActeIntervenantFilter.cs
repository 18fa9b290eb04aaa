using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonActeIntervenantFilter
    /// </summary>
    [DataContract]
    public partial class JsonActeIntervenantFilter : IEquatable<JsonActeIntervenantFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeIntervenantFilter" /> class.
        /// </summary>
        /// <param name="sousDossierIntervenantId">sousDossierIntervenantId.</param>
        /// <param name="acteId">acteId.</param>
        public JsonActeIntervenantFilter(decimal? sousDossierIntervenantId = default(decimal?), decimal? acteId = default(decimal?))
        {
            // Both criteria are optional and default to null.
            this.SousDossierIntervenantId = sousDossierIntervenantId;
            this.ActeId = acteId;
        }
        
        /// <summary>
        /// Gets or Sets SousDossierIntervenantId
        /// </summary>
        [DataMember(Name="sousDossierIntervenantId", EmitDefaultValue=false)]
        public decimal? SousDossierIntervenantId { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null criteria show as empty values after their label.
            var sb = new StringBuilder();
            sb.Append("class JsonActeIntervenantFilter {\n");
            sb.Append("  SousDossierIntervenantId: ").Append(SousDossierIntervenantId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null criteria are left out, so a filter with neither criterion set serializes to
            // "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActeIntervenantFilter);
        }

        /// <summary>
        /// Returns true if JsonActeIntervenantFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeIntervenantFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeIntervenantFilter input)
        {
            if (input == null)
                return false;

            // Criteria match when both are null or both hold equal decimal values, so 5 equals
            // 5.0.
            return 
                (
                    this.SousDossierIntervenantId == input.SousDossierIntervenantId ||
                    (this.SousDossierIntervenantId != null &&
                    this.SousDossierIntervenantId.Equals(input.SousDossierIntervenantId))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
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
                // Seed 41, multiplier 59, null criteria skipped. With only ActeId = y set, the
                // result is 2419 + hash(y). A filter with neither criterion set hashes to 41.
                int hashCode = 41;
                if (this.SousDossierIntervenantId != null)
                    hashCode = hashCode * 59 + this.SousDossierIntervenantId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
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
            // This is reached only through IValidatableObject, and it reports no errors.
            yield break;
        }
    }
}
