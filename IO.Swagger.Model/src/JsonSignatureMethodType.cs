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
    /// JsonSignatureMethodType
    /// </summary>
    [DataContract]
    public class JsonSignatureMethodType :  IEquatable<JsonSignatureMethodType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSignatureMethodType" /> class.
        /// </summary>
        /// <param name="content">content.</param>
        /// <param name="algorithm">algorithm.</param>
        public JsonSignatureMethodType(List<object> content = default(List<object>), string algorithm = default(string))
        {
            // The list is kept by reference, not copied, so later changes to the caller's list
            // show up in this instance.
            this.Content = content;
            // The JSON key for Algorithm is capitalized, unlike "content". Both come from the
            // DataMember attributes, so renaming the properties leaves the keys unchanged.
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
            sb.Append("class JsonSignatureMethodType {\n");
            // Appending a list writes its type name, not its items.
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
            return this.Equals(input as JsonSignatureMethodType);
        }

        /// <summary>
        /// Returns true if JsonSignatureMethodType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSignatureMethodType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSignatureMethodType input)
        {
            if (input == null)
                return false;

            // && binds tighter than ||, so the two null checks guard SequenceEqual. Lists match
            // when both are null, or when both hold equal items in the same order. An empty list
            // and null are unequal, and [a, b] differs from [b, a].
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
                // With both fields null the result is 41.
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
            // Yielding nothing means every instance passes validation.
            yield break;
        }
    }
}
