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
    /// Query filter holding a single optional deed identifier. When ActeId is null it is omitted
    /// from the JSON, so the serialized filter is then an empty object.
    /// </summary>
    [DataContract]
    public class JsonDepotFilter :  IEquatable<JsonDepotFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepotFilter" /> class.
        /// </summary>
        /// <param name="acteId">ActeId.</param>
        public JsonDepotFilter(decimal? acteId = null)
        {
            this.ActeId = acteId;
        }
        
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
            var sb = new StringBuilder();
            sb.Append("class JsonDepotFilter {\n");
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
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonDepotFilter);
        }
        /// <summary>
        /// Returns true if JsonDepotFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepotFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepotFilter input)
        {
            if (input == null)
                return false;

            // Null matches null, and decimals compare by value, so 5 and 5.0 match.
            return 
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
                // With ActeId null the hash is 41. With ActeId set to a value whose hash is h, the
                // hash is 41*59 + h = 2419 + h.
                int hashCode = 41;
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
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Imposes no constraint on ActeId, so a zero or negative identifier passes.
            yield break;
        }
    }

}
