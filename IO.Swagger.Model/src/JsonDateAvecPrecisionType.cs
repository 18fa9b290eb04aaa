using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// A date value paired with a precision. Value is a decimal, not a DateTime. A null Value, and
    /// a Precision at its type's default, are both omitted from the JSON.
    /// </summary>
    [DataContract]
    public class JsonDateAvecPrecisionType : IEquatable<JsonDateAvecPrecisionType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDateAvecPrecisionType" /> class.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="precision">Precision.</param>
        public JsonDateAvecPrecisionType(decimal? value = null, JsonEnumPrecisionDate precision = default(JsonEnumPrecisionDate))
        {
            this.Value = value;
            this.Precision = precision;
        }
        
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="value", EmitDefaultValue=false)]
        public decimal? Value { get; set; }

        /// <summary>
        /// Gets or Sets Precision
        /// </summary>
        [DataMember(Name="precision", EmitDefaultValue=false)]
        public JsonEnumPrecisionDate Precision { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDateAvecPrecisionType {\n");
            // A null Value prints as an empty field.
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  Precision: ").Append(Precision).Append("\n");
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
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as JsonDateAvecPrecisionType);
        }

        /// <summary>
        /// Returns true if JsonDateAvecPrecisionType instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonDateAvecPrecisionType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDateAvecPrecisionType other)
        {
            if (other == null)
                return false;

            // Value and Precision must both match. The same Value with a different Precision is a
            // different date, and 20.0m equals 20m.
            return 
                (
                    this.Value == other.Value ||
                    this.Value != null &&
                    this.Value.Equals(other.Value)
                ) && 
                (
                    this.Precision == other.Precision ||
                    this.Precision.Equals(other.Precision)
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
                // With Value null the hash is 41 * 59 + Precision's hash, that is 2419 +
                // Precision's hash. Precision always adds a term.
                int hash = 41;
                if (this.Value != null)
                    hash = hash * 59 + this.Value.GetHashCode();
                hash = hash * 59 + this.Precision.GetHashCode();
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
            // Nothing is checked, so no combination of Value and Precision is rejected.
            yield break;
        }
    }
}
