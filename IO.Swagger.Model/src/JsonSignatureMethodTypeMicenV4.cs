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
    /// JsonSignatureMethodTypeMicenV4
    /// </summary>
    [DataContract]
    public class JsonSignatureMethodTypeMicenV4 :  IEquatable<JsonSignatureMethodTypeMicenV4>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSignatureMethodTypeMicenV4" /> class.
        /// </summary>
        /// <param name="content">content.</param>
        /// <param name="algorithm">algorithm.</param>
        public JsonSignatureMethodTypeMicenV4(List<object> content = default(List<object>), string algorithm = default(string))
        {
            // Content is stored by reference, so the caller and this instance see the same list.
            this.Content = content;
            // Algorithm is written under the capitalized key "Algorithm", and content under
            // lowercase "content". The keys come from the attributes, not the property names.
            this.Algorithm = algorithm;
        }
        
        /// <summary>
        /// Gets or Sets Content
        /// </summary>
        [DataMember(Name="content", EmitDefaultValue=false)]
        public List<object> Content { get; set; }
        /// <summary>
        /// Gets or Sets Algorithm
        /// </summary>
        [DataMember(Name="Algorithm", EmitDefaultValue=false)]
        public string Algorithm { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSignatureMethodTypeMicenV4 {\n");
            // A list appends as its type name, so the items themselves never appear in this text.
            sb.Append("  Content: ").Append(Content).Append("\n");
            sb.Append("  Algorithm: ").Append(Algorithm).Append("\n");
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
            // The as cast yields null for any other type, so a JsonSignatureMethodType with
            // identical fields is never equal to this one.
            return this.Equals(input as JsonSignatureMethodTypeMicenV4);
        }

        /// <summary>
        /// Returns true if JsonSignatureMethodTypeMicenV4 instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSignatureMethodTypeMicenV4 to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSignatureMethodTypeMicenV4 input)
        {
            if (input == null)
                return false;

            // Content matches only when both lists are null, or both are non-null with equal items
            // in the same order. Null and an empty list are unequal.
            return 
                (
                    this.Content == input.Content ||
                    this.Content != null &&
                    input.Content != null &&
                    this.Content.SequenceEqual(input.Content)
                ) && 
                (
                    this.Algorithm == input.Algorithm ||
                    (this.Algorithm != null &&
                    this.Algorithm.Equals(input.Algorithm))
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
                // With Content and Algorithm both null the hash is 41; with only Algorithm set to
                // a string hashing to h it is 2419 + h.
                var hashCode = 41;
                if (this.Content != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Content);
                if (this.Algorithm != null)
                    hashCode = hashCode * 59 + this.Algorithm.GetHashCode();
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
            // No rule applies, so validation always passes.
            yield break;
        }
    }
}
