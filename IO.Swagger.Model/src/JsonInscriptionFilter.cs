using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace IO.Swagger.Model {
    /// <summary>
    /// Représente les informations concernant une inscription (JPHYPO)
    /// </summary>
    [DataContract]
    public class JsonInscriptionFilter :  IEquatable<JsonInscriptionFilter>, IValidatableObject
    { 
        public JsonInscriptionFilter(decimal? acteId = default(decimal?), decimal? formaliteId = default(decimal?))
        {
            this.ActeId = acteId;
            this.FormaliteId = formaliteId;
        }
        
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteId
        /// </summary>
        [DataMember(Name="formaliteId", EmitDefaultValue=false)]
        public decimal? FormaliteId { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonInscriptionFilter {\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  FormaliteId: ").Append(FormaliteId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only ids that are set appear in the JSON. ActeId = 12 alone gives a single "acteId"
            // key, and with both ids null the output is an empty object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonInscriptionFilter);
        }

        /// <summary>
        /// Returns true if JsonInscriptionFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonInscriptionFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonInscriptionFilter input)
        {
            if (input == null)
                return false;

            // Ids match when both are null or the decimal values are equal, so 12 and 12.0 count
            // as the same id.
            return 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.FormaliteId == input.FormaliteId ||
                    (this.FormaliteId != null &&
                    this.FormaliteId.Equals(input.FormaliteId))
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
                // With neither id set the hash is 41. With only ActeId set it is 41*59 + h = 2419
                // + h, which is the same as with only FormaliteId set to an equal value. Equals
                // still separates these two filters.
                int hashCode = 41;
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.FormaliteId != null)
                    hashCode = hashCode * 59 + this.FormaliteId.GetHashCode();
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
            // Nothing is checked, so a filter with no id at all passes validation.
            yield break;
        }
    }
}
