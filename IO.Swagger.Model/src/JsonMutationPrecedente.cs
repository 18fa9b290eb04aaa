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
    /// JsonMutationPrecedente
    /// </summary>
    [DataContract]
        public partial class JsonMutationPrecedente :  IEquatable<JsonMutationPrecedente>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMutationPrecedente" /> class.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <param name="Date">Date.</param>
        /// <param name="Commentaires">Commentaires.</param>
        public JsonMutationPrecedente(JsonEnumTypeMutationPrecedente type = default(JsonEnumTypeMutationPrecedente), decimal? date = default(decimal?), string commentaires = default(string))
        {
            this.Type = type;
            this.Date = date;
            this.Commentaires = commentaires;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonEnumTypeMutationPrecedente Type { get; set; }
        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public decimal? Date { get; set; }
        /// <summary>
        /// Gets or Sets Commentaires
        /// </summary>
        [DataMember(Name="commentaires", EmitDefaultValue=false)]
        public string Commentaires { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonMutationPrecedente {\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("  Commentaires: ").Append(Commentaires).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only DataMember properties are written, under their Name. Because EmitDefaultValue
            // is false, a null member is left out of the JSON.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonMutationPrecedente);
        }

        /// <summary>
        /// Returns true if JsonMutationPrecedente instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMutationPrecedente to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMutationPrecedente input)
        {
            if (input == null)
                return false;

            // In each clause, == covers two nulls or the same value, and Equals covers the rest.
            // Decimals compare by value, so a Date of 2.0m equals one of 2m even though they print
            // differently.
            return 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.Date == input.Date ||
                    (this.Date != null &&
                    this.Date.Equals(input.Date))
                ) && 
                (
                    this.Commentaires == input.Commentaires ||
                    (this.Commentaires != null &&
                    this.Commentaires.Equals(input.Commentaires))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Arithmetic wraps on overflow by design. 41 * 59^3 is 8,420,539, so the seed alone
            // stays in range; only the added member hashes can push the value past int.MaxValue.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                // A null member is skipped without a multiply, so an instance with all three
                // members null hashes to 41. Every member compared in Equals must be folded in
                // here, or two equal instances could hash differently.
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
                // String hash codes can differ between processes on some runtimes, so this result
                // should not be stored or sent.
                if (this.Commentaires != null)
                    hashCode = hashCode * 59 + this.Commentaires.GetHashCode();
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
            yield break;
        }
    }
}
