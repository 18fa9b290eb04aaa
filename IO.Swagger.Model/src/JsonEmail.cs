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
    /// Coordonnées de Courriel
    /// </summary>
    [DataContract]
    public partial class JsonEmail :  IEquatable<JsonEmail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEmail" /> class.
        /// </summary>
        /// <param name="value">value.</param>
        /// <param name="type">type.</param>
        public JsonEmail(string value = default(string), string type = default(string))
        {
            // Neither argument is checked. Because of EmitDefaultValue=false, a null Value or Type
            // is left out of the ToJson output.
            this.Value = value;
            this.Type = type;
        }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="value", EmitDefaultValue=false)]
        public string Value { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public string Type { get; set; }
        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonEmail {\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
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
            return this.Equals(input as JsonEmail);
        }

        /// <summary>
        /// Returns true if JsonEmail instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEmail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEmail input)
        {
            if (input == null)
                return false;

            // Both strings compare ordinally and case-sensitively, so a Value of "Abc" differs
            // from "abc". Two nulls are equal.
            return 
                (
                    this.Value == input.Value ||
                    (this.Value != null &&
                    this.Value.Equals(input.Value))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Null members are skipped rather than counted. With both null the hash is 41. With
            // only Value = s it is 41 * 59 + h(s) = 2419 + h(s), and with only Type = s it is the
            // same 2419 + h(s). That collision is allowed because those two objects are unequal.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.Value != null)
                    hashCode = hashCode * 59 + this.Value.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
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
            // Nothing is validated, so any Value or Type, null included, passes.
            yield break;
        }
    }
}
