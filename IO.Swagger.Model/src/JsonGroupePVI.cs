using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonGroupePVI
    /// </summary>
    [DataContract]
        public class JsonGroupePVI :  IEquatable<JsonGroupePVI>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonGroupePVI" /> class.
        /// </summary>
        /// <param name="declarationPVI">DeclarationPVI.</param>
        /// <param name="mentionLegalePVI">MentionLegalePVI.</param>
        public JsonGroupePVI(bool? declarationPVI = null, string mentionLegalePVI = null)
        {
            // DeclarationPVI has three states: null, true and false. Both values are stored as
            // given.
            this.DeclarationPVI = declarationPVI;
            this.MentionLegalePVI = mentionLegalePVI;
        }
        
        /// <summary>
        /// Gets or Sets DeclarationPVI
        /// </summary>
        [DataMember(Name="declaration-PVI", EmitDefaultValue=false)]
        public bool? DeclarationPVI { get; set; }

        /// <summary>
        /// Gets or Sets MentionLegalePVI
        /// </summary>
        [DataMember(Name="mention-legale-PVI", EmitDefaultValue=false)]
        public string MentionLegalePVI { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonGroupePVI {\n");
            sb.Append("  DeclarationPVI: ").Append(DeclarationPVI).Append("\n");
            sb.Append("  MentionLegalePVI: ").Append(MentionLegalePVI).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys are "declaration-PVI" and "mention-legale-PVI". A null declaration is
            // omitted, but false is still written, since the default of bool? is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonGroupePVI);
        }

        /// <summary>
        /// Returns true if JsonGroupePVI instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonGroupePVI to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonGroupePVI input)
        {
            if (input == null)
                return false;

            // A declaration left null is not equal to one set to false. MentionLegalePVI compares
            // ordinally and case-sensitively.
            return 
                (
                    this.DeclarationPVI == input.DeclarationPVI ||
                    (this.DeclarationPVI != null &&
                    this.DeclarationPVI.Equals(input.DeclarationPVI))
                ) && 
                (
                    this.MentionLegalePVI == input.MentionLegalePVI ||
                    (this.MentionLegalePVI != null &&
                    this.MentionLegalePVI.Equals(input.MentionLegalePVI))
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
                // With both members null the hash is 41. Declaration true alone gives 41 * 59 + 1
                // = 2420, and false alone gives 41 * 59 + 0 = 2419.
                int hashCode = 41;
                if (this.DeclarationPVI != null)
                    hashCode = hashCode * 59 + this.DeclarationPVI.GetHashCode();
                if (this.MentionLegalePVI != null)
                    hashCode = hashCode * 59 + this.MentionLegalePVI.GetHashCode();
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
            // No rule is checked, so neither member is required.
            yield break;
        }
    }
}
