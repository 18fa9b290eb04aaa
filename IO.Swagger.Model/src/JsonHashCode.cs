using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonHashCode
    /// </summary>
    [DataContract]
    public class JsonHashCode : IEquatable<JsonHashCode>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonHashCode" /> class.
        /// </summary>
        /// <param name="value">value.</param>
        /// <param name="type">type.</param>
        public JsonHashCode(string value = default(string), JsonEnumHashcode type = default(JsonEnumHashcode))
        {
            // Both parameters are optional, so a bare constructor call leaves Value null and Type
            // at its type's default.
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
        public JsonEnumHashcode Type { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonHashCode {\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys are "value" and "type". A null Value is left out of the JSON rather than
            // written as null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonHashCode);
        }

        /// <summary>
        /// Returns true if JsonHashCode instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonHashCode to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonHashCode input)
        {
            if (input == null)
                return false;

            // Value compares ordinally and case-sensitively, so two hash strings that differ only
            // in letter case count as different.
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
            unchecked // Overflow is fine, just wrap
            {
                // Members are folded in declaration order, and a null member is skipped rather
                // than hashed as zero. The string hash of Value can differ between processes on
                // runtimes that randomise string hashing, such as .NET Core, so this result must
                // not be stored or sent elsewhere.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Nothing is checked here, not even that Value is present.
            yield break;
        }
    }
}
