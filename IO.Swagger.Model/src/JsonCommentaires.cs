using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCommentaires
    /// </summary>
    [DataContract]
    public class JsonCommentaires : IEquatable<JsonCommentaires>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCommentaires" /> class.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="date">Date.</param>
        public JsonCommentaires(string value = default(string), decimal? date = default(decimal?))
        {
            // Both arguments are optional, so a call with none leaves Value and Date null. Null
            // members are then left out of the JSON.
            this.Value = value;
            this.Date = date;
        }
        
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="value", EmitDefaultValue=false)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public decimal? Date { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member prints as nothing after its label, so a null Value and an empty Value
            // look the same in this output.
            var sb = new StringBuilder();
            sb.Append("class JsonCommentaires {\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Member names in the JSON come from the DataMember attributes. Because
            // EmitDefaultValue is false, null members are omitted rather than written as null, so
            // an instance with both members null serialises to an empty object.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast yields null for null or for any other type, so both of those compare
            // unequal.
            return this.Equals(input as JsonCommentaires);
        }

        /// <summary>
        /// Returns true if JsonCommentaires instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCommentaires to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCommentaires input)
        {
            if (input == null)
                return false;

            // Value compares ordinally and case-sensitively. Date compares decimal values, so 1.0
            // and 1.00 count as equal. Two null members also count as equal.
            return 
                (
                    this.Value == input.Value ||
                    (this.Value != null &&
                    this.Value.Equals(input.Value))
                ) && 
                (
                    this.Date == input.Date ||
                    (this.Date != null &&
                    this.Date.Equals(input.Date))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Without the unchecked block, a build with checked arithmetic enabled would throw
            // OverflowException on the multiply.
            unchecked // Overflow is fine, just wrap
            {
                // Null members are skipped. An all-null instance hashes to 41. With only Date set
                // to a value hashing to h, the result is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                if (this.Value != null)
                    hashCode = hashCode * 59 + this.Value.GetHashCode();
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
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
            // Yields an empty sequence, never null, so validating this type always succeeds.
            yield break;
        }
    }
}
