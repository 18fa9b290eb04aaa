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
    /// JsonGroupeTCTNRC
    /// </summary>
    [DataContract]
        public class JsonGroupeTCTNRC :  IEquatable<JsonGroupeTCTNRC>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonGroupeTCTNRC" /> class.
        /// </summary>
        /// <param name="declarationTCTNRC">DeclarationTCTNRC.</param>
        /// <param name="mentionLegaleTCTNRC">MentionLegaleTCTNRC.</param>
        public JsonGroupeTCTNRC(bool? declarationTCTNRC = null, string mentionLegaleTCTNRC = null)
        {
            // DeclarationTCTNRC has three states: null, true and false. MentionLegaleTCTNRC is
            // kept as given, and null means it is absent.
            this.DeclarationTCTNRC = declarationTCTNRC;
            this.MentionLegaleTCTNRC = mentionLegaleTCTNRC;
        }
        
        /// <summary>
        /// Gets or Sets DeclarationTCTNRC
        /// </summary>
        [DataMember(Name="declaration-TCTNRC", EmitDefaultValue=false)]
        public bool? DeclarationTCTNRC { get; set; }

        /// <summary>
        /// Gets or Sets MentionLegaleTCTNRC
        /// </summary>
        [DataMember(Name="mention-legale-TCTNRC", EmitDefaultValue=false)]
        public string MentionLegaleTCTNRC { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonGroupeTCTNRC {\n");
            sb.Append("  DeclarationTCTNRC: ").Append(DeclarationTCTNRC).Append("\n");
            sb.Append("  MentionLegaleTCTNRC: ").Append(MentionLegaleTCTNRC).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys are "declaration-TCTNRC" and "mention-legale-TCTNRC". Null members are left
            // out, but a false declaration is still written, because the default of bool? is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonGroupeTCTNRC);
        }

        /// <summary>
        /// Returns true if JsonGroupeTCTNRC instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonGroupeTCTNRC to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonGroupeTCTNRC input)
        {
            if (input == null)
                return false;

            // Null and false declarations are not equal. The legal mention must match exactly,
            // ordinally and with case.
            return 
                (
                    this.DeclarationTCTNRC == input.DeclarationTCTNRC ||
                    (this.DeclarationTCTNRC != null &&
                    this.DeclarationTCTNRC.Equals(input.DeclarationTCTNRC))
                ) && 
                (
                    this.MentionLegaleTCTNRC == input.MentionLegaleTCTNRC ||
                    (this.MentionLegaleTCTNRC != null &&
                    this.MentionLegaleTCTNRC.Equals(input.MentionLegaleTCTNRC))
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
                // Both null hashes to 41. Declaration true alone gives 2420 (41 * 59 + 1), and
                // false alone gives 2419.
                int hashCode = 41;
                if (this.DeclarationTCTNRC != null)
                    hashCode = hashCode * 59 + this.DeclarationTCTNRC.GetHashCode();
                if (this.MentionLegaleTCTNRC != null)
                    hashCode = hashCode * 59 + this.MentionLegaleTCTNRC.GetHashCode();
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
            // This is an empty iterator, so neither member is required and no error is ever
            // reported.
            yield break;
        }
    }
}
