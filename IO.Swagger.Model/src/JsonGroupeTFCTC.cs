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
    /// JsonGroupeTFCTC
    /// </summary>
    [DataContract]
    public class JsonGroupeTFCTC : IEquatable<JsonGroupeTFCTC>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonGroupeTFCTC" /> class.
        /// </summary>
        /// <param name="declarationTFCTC">declarationTFCTC.</param>
        /// <param name="mentionLegaleTFCTC">mentionLegaleTFCTC.</param>
        public JsonGroupeTFCTC(bool? declarationTFCTC = default(bool?), string mentionLegaleTFCTC = default(string))
        {
            // All parameters are optional and default to null, so new JsonGroupeTFCTC() gives an
            // instance that serialises to an empty JSON object.
            this.DeclarationTFCTC = declarationTFCTC;
            this.MentionLegaleTFCTC = mentionLegaleTFCTC;
        }
        
        /// <summary>
        /// Gets or Sets DeclarationTFCTC
        /// </summary>
        [DataMember(Name="declaration-TFCTC", EmitDefaultValue=false)]
        public bool? DeclarationTFCTC { get; set; }
        /// <summary>
        /// Gets or Sets MentionLegaleTFCTC
        /// </summary>
        [DataMember(Name="mention-legale-TFCTC", EmitDefaultValue=false)]
        public string MentionLegaleTFCTC { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonGroupeTFCTC {\n");
            // A null DeclarationTFCTC appends nothing, so the line reads "DeclarationTFCTC: " with
            // no value rather than the word null.
            sb.Append("  DeclarationTFCTC: ").Append(DeclarationTFCTC).Append("\n");
            sb.Append("  MentionLegaleTFCTC: ").Append(MentionLegaleTFCTC).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the [DataMember] names, so the keys are written as
            // "declaration-TFCTC" and "mention-legale-TFCTC". With EmitDefaultValue=false a null
            // member is left out instead of being written as null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type, or null, becomes null through "as", so the result is unequal.
            return this.Equals(input as JsonGroupeTFCTC);
        }

        /// <summary>
        /// Returns true if JsonGroupeTFCTC instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonGroupeTFCTC to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonGroupeTFCTC input)
        {
            if (input == null)
                return false;

            // The == test covers both-null and equal values, and the Equals branch runs only when
            // this side is non-null. Text compares ordinally and case-sensitively.
            return 
                (
                    this.DeclarationTFCTC == input.DeclarationTFCTC ||
                    (this.DeclarationTFCTC != null &&
                    this.DeclarationTFCTC.Equals(input.DeclarationTFCTC))
                ) && 
                (
                    this.MentionLegaleTFCTC == input.MentionLegaleTFCTC ||
                    (this.MentionLegaleTFCTC != null &&
                    this.MentionLegaleTFCTC.Equals(input.MentionLegaleTFCTC))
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
                // Example: with only MentionLegaleTFCTC set to a string hashing to h, the result
                // is 41 * 59 + h = 2419 + h. With both members null it stays 41.
                int hashCode = 41;
                if (this.DeclarationTFCTC != null)
                    hashCode = hashCode * 59 + this.DeclarationTFCTC.GetHashCode();
                if (this.MentionLegaleTFCTC != null)
                    hashCode = hashCode * 59 + this.MentionLegaleTFCTC.GetHashCode();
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
            // No rules are checked, so validating this type always succeeds.
            yield break;
        }
    }
}
