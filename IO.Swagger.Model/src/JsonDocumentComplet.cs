using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonDocumentComplet
    /// </summary>
    [DataContract]
    public class JsonDocumentComplet :  IEquatable<JsonDocumentComplet>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDocumentComplet" /> class.
        /// </summary>
        /// <param name="elementComplet">ElementComplet.</param>
        /// <param name="document">Document.</param>
        public JsonDocumentComplet(JsonElementComplet elementComplet = null, JsonDocument document = null)
        {
            // Both parts are optional. A null part is left out of the JSON because its member sets
            // EmitDefaultValue to false.
            this.ElementComplet = elementComplet;
            this.Document = document;
        }
        
        /// <summary>
        /// Gets or Sets ElementComplet
        /// </summary>
        [DataMember(Name="elementComplet", EmitDefaultValue=false)]
        public JsonElementComplet ElementComplet { get; set; }

        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public JsonDocument Document { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDocumentComplet {\n");
            // A null part prints as an empty value after its label, because StringBuilder.Append
            // adds nothing for null.
            sb.Append("  ElementComplet: ").Append(ElementComplet).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract attributes, so only DataMember members are
            // written, under their DataMember names, and null members are skipped.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of any other type becomes null through the as-cast and compares unequal.
            return this.Equals(input as JsonDocumentComplet);
        }

        /// <summary>
        /// Returns true if JsonDocumentComplet instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDocumentComplet to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDocumentComplet input)
        {
            if (input == null)
                return false;

            // Each part matches when both sides are null or the same reference; otherwise the
            // part's own Equals decides. A null part never equals a non-null one.
            return 
                (
                    this.ElementComplet == input.ElementComplet ||
                    (this.ElementComplet != null &&
                    this.ElementComplet.Equals(input.ElementComplet))
                ) && 
                (
                    this.Document == input.Document ||
                    (this.Document != null &&
                    this.Document.Equals(input.Document))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked stops the multiply from throwing in a checked build, so large hashes wrap
            // around instead.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41 and folds in each non-null part times 59. With only
                // Document set to hash h, the result is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                if (this.ElementComplet != null)
                    hashCode = hashCode * 59 + this.ElementComplet.GetHashCode();
                if (this.Document != null)
                    hashCode = hashCode * 59 + this.Document.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No rules are enforced, so validation of this type always succeeds.
            yield break;
        }
    }
}
