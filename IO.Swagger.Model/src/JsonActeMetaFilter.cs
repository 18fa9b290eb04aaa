using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Query filter for register metadata. Both criteria are nullable, and an unset one is left out
    /// of the JSON. IsRegistreCloture = false is still written, so false and unset reach the
    /// service differently.
    /// </summary>
    [DataContract]
    public class JsonActeMetaFilter : IEquatable<JsonActeMetaFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeMetaFilter" /> class.
        /// </summary>
        /// <param name="acteMetaType">acteMetaType.</param>
        /// <param name="isRegistreCloture">isRegistreCloture.</param>
        public JsonActeMetaFilter(JsonActeMetaType acteMetaType = default(JsonActeMetaType), bool? isRegistreCloture = default(bool?))
        {
            this.ActeMetaType = acteMetaType;
            this.IsRegistreCloture = isRegistreCloture;
        }
        
        /// <summary>
        /// Gets or Sets ActeMetaType
        /// </summary>
        [DataMember(Name="acteMetaType", EmitDefaultValue=false)]
        public JsonActeMetaType ActeMetaType { get; set; }

        /// <summary>
        /// Gets or Sets IsRegistreCloture
        /// </summary>
        [DataMember(Name="isRegistreCloture", EmitDefaultValue=false)]
        public bool? IsRegistreCloture { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActeMetaFilter {\n");
            sb.Append("  ActeMetaType: ").Append(ActeMetaType).Append("\n");
            sb.Append("  IsRegistreCloture: ").Append(IsRegistreCloture).Append("\n");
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
            return this.Equals(input as JsonActeMetaFilter);
        }

        /// <summary>
        /// Returns true if JsonActeMetaFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeMetaFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeMetaFilter input)
        {
            if (input == null)
                return false;
            // For bool?, null equals only null, so a filter with IsRegistreCloture unset differs
            // from one set to false.
            return 
                (
                    this.ActeMetaType == input.ActeMetaType ||
                    (this.ActeMetaType != null &&
                    this.ActeMetaType.Equals(input.ActeMetaType))
                ) && 
                (
                    this.IsRegistreCloture == input.IsRegistreCloture ||
                    (this.IsRegistreCloture != null &&
                    this.IsRegistreCloture.Equals(input.IsRegistreCloture))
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
                // bool hashes as 1 for true and 0 for false. With only IsRegistreCloture set, true
                // gives 41 * 59 + 1 = 2420 and false gives 2419, while unset stays 41.
                var hashCode = 41;
                if (this.ActeMetaType != null)
                    hashCode = hashCode * 59 + this.ActeMetaType.GetHashCode();
                if (this.IsRegistreCloture != null)
                    hashCode = hashCode * 59 + this.IsRegistreCloture.GetHashCode();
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
            // Nothing is yielded, so any combination of criteria passes validation, including none
            // at all.
            yield break;
        }
    }
}
