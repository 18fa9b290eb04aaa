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
    /// JsonDocumentFilter
    /// </summary>
    [DataContract]
    public class JsonDocumentFilter :  IEquatable<JsonDocumentFilter>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDocumentFilter" /> class.
        /// </summary>
        /// <param name="enveloppeId">EnveloppeId.</param>
        /// <param name="documentElementId">DocumentElementId.</param>
        /// <param name="sourceElementId">SourceElementId.</param>
        /// <param name="aSigner">ASigner.</param>
        /// <param name="signe">Signe.</param>
        public JsonDocumentFilter(int? enveloppeId = null, int? documentElementId = null, int? sourceElementId = null, bool? aSigner = null, bool? signe = null)
        {
            // Every criterion is optional. A null criterion is omitted from the JSON, so only the
            // criteria that are set get sent.
            this.EnveloppeId = enveloppeId;
            this.DocumentElementId = documentElementId;
            this.SourceElementId = sourceElementId;
            // The wire name of this flag is "ASigner" with a capital A, unlike the camel-case keys
            // of the other members. Renaming the DataMember changes the JSON key.
            this.ASigner = aSigner;
            // ASigner and Signe are nullable so that "not filtered" (null) stays distinct from
            // false. False is still written to JSON, because null, not false, is the default of
            // bool?.
            this.Signe = signe;
        }
        
        /// <summary>
        /// Gets or Sets EnveloppeId
        /// </summary>
        [DataMember(Name="enveloppeId", EmitDefaultValue=false)]
        public int? EnveloppeId { get; set; }

        /// <summary>
        /// Gets or Sets DocumentElementId
        /// </summary>
        [DataMember(Name="documentElementId", EmitDefaultValue=false)]
        public int? DocumentElementId { get; set; }

        /// <summary>
        /// Gets or Sets SourceElementId
        /// </summary>
        [DataMember(Name="sourceElementId", EmitDefaultValue=false)]
        public int? SourceElementId { get; set; }

        /// <summary>
        /// Gets or Sets ASigner
        /// </summary>
        [DataMember(Name="ASigner", EmitDefaultValue=false)]
        public bool? ASigner { get; set; }

        /// <summary>
        /// Gets or Sets Signe
        /// </summary>
        [DataMember(Name="signe", EmitDefaultValue=false)]
        public bool? Signe { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDocumentFilter {\n");
            // Unset criteria print as empty text after their label.
            sb.Append("  EnveloppeId: ").Append(EnveloppeId).Append("\n");
            sb.Append("  DocumentElementId: ").Append(DocumentElementId).Append("\n");
            sb.Append("  SourceElementId: ").Append(SourceElementId).Append("\n");
            sb.Append("  ASigner: ").Append(ASigner).Append("\n");
            sb.Append("  Signe: ").Append(Signe).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A filter with only EnveloppeId = 3 serializes to a single "enveloppeId" key. Nothing
            // else is written.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-filter argument becomes null through the as-cast and compares unequal.
            return this.Equals(input as JsonDocumentFilter);
        }

        /// <summary>
        /// Returns true if JsonDocumentFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDocumentFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDocumentFilter input)
        {
            if (input == null)
                return false;

            // A criterion matches only when both sides hold the same value or both are null. Null
            // against false, or null against 0, counts as different.
            return 
                (
                    this.EnveloppeId == input.EnveloppeId ||
                    (this.EnveloppeId != null &&
                    this.EnveloppeId.Equals(input.EnveloppeId))
                ) && 
                (
                    this.DocumentElementId == input.DocumentElementId ||
                    (this.DocumentElementId != null &&
                    this.DocumentElementId.Equals(input.DocumentElementId))
                ) && 
                (
                    this.SourceElementId == input.SourceElementId ||
                    (this.SourceElementId != null &&
                    this.SourceElementId.Equals(input.SourceElementId))
                ) && 
                (
                    this.ASigner == input.ASigner ||
                    (this.ASigner != null &&
                    this.ASigner.Equals(input.ASigner))
                ) && 
                (
                    this.Signe == input.Signe ||
                    (this.Signe != null &&
                    this.Signe.Equals(input.Signe))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the running product wrap instead of throwing in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // An int hashes to itself, so a filter with only EnveloppeId = 3 hashes to 41 * 59
                // + 3 = 2422. Null criteria are skipped without shifting the others, so a filter
                // with only DocumentElementId = 3 also gives 2422 while being unequal.
                int hashCode = 41;
                if (this.EnveloppeId != null)
                    hashCode = hashCode * 59 + this.EnveloppeId.GetHashCode();
                if (this.DocumentElementId != null)
                    hashCode = hashCode * 59 + this.DocumentElementId.GetHashCode();
                if (this.SourceElementId != null)
                    hashCode = hashCode * 59 + this.SourceElementId.GetHashCode();
                if (this.ASigner != null)
                    hashCode = hashCode * 59 + this.ASigner.GetHashCode();
                if (this.Signe != null)
                    hashCode = hashCode * 59 + this.Signe.GetHashCode();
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
            // No validation rules exist, so every filter passes.
            yield break;
        }
    }
}
