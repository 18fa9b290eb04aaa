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
    /// JsonDocumentSafer
    /// </summary>
    [DataContract]
    public class JsonDocumentSafer :  IEquatable<JsonDocumentSafer>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDocumentSafer" /> class.
        /// </summary>
        /// <param name="acteId">ActeId.</param>
        /// <param name="saferId">SaferId.</param>
        /// <param name="fileName">FileName.</param>
        /// <param name="fileContent">FileContent.</param>
        /// <param name="fileNames">FileNames.</param>
        public JsonDocumentSafer(int? acteId = null, decimal? saferId = null, string fileName = null, string fileContent = null, List<string> fileNames = null)
        {
            // Nothing here ties FileName to FileNames or to FileContent. Each value is sent as
            // given and dropped from the JSON when null.
            this.ActeId = acteId;
            this.SaferId = saferId;
            this.FileName = fileName;
            this.FileContent = fileContent;
            this.FileNames = fileNames;
        }
        
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public int? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets SaferId
        /// </summary>
        [DataMember(Name="saferId", EmitDefaultValue=false)]
        public decimal? SaferId { get; set; }

        /// <summary>
        /// Gets or Sets FileName
        /// </summary>
        [DataMember(Name="fileName", EmitDefaultValue=false)]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or Sets FileContent
        /// </summary>
        [DataMember(Name="fileContent", EmitDefaultValue=false)]
        public string FileContent { get; set; }

        /// <summary>
        /// Gets or Sets FileNames
        /// </summary>
        [DataMember(Name="fileNames", EmitDefaultValue=false)]
        public List<string> FileNames { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDocumentSafer {\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  SaferId: ").Append(SaferId).Append("\n");
            sb.Append("  FileName: ").Append(FileName).Append("\n");
            // FileContent is printed in full, so this text grows with the size of the content.
            sb.Append("  FileContent: ").Append(FileContent).Append("\n");
            sb.Append("  FileNames: ").Append(FileNames).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // FileContent travels as a plain JSON string. Null members, including a null FileNames
            // list, are left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of another type becomes null through the as-cast and compares unequal.
            return this.Equals(input as JsonDocumentSafer);
        }

        /// <summary>
        /// Returns true if JsonDocumentSafer instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDocumentSafer to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDocumentSafer input)
        {
            if (input == null)
                return false;

            // SaferId compares by numeric value, so 1.0 and 1.00 match. FileNames compares element
            // by element in order: ["a","b"] and ["b","a"] differ, duplicates count, and a null
            // list differs from an empty one.
            return 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.SaferId == input.SaferId ||
                    (this.SaferId != null &&
                    this.SaferId.Equals(input.SaferId))
                ) && 
                (
                    this.FileName == input.FileName ||
                    (this.FileName != null &&
                    this.FileName.Equals(input.FileName))
                ) && 
                (
                    this.FileContent == input.FileContent ||
                    (this.FileContent != null &&
                    this.FileContent.Equals(input.FileContent))
                ) && 
                (
                    this.FileNames == input.FileNames ||
                    this.FileNames != null &&
                    input.FileNames != null &&
                    this.FileNames.SequenceEqual(input.FileNames)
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
                // Each non-null member multiplies the running value by 59 before its own hash is
                // added, so member order affects the result. With only ActeId = 7 set, the hash is
                // 41 * 59 + 7 = 2426.
                int hashCode = 41;
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.SaferId != null)
                    hashCode = hashCode * 59 + this.SaferId.GetHashCode();
                if (this.FileName != null)
                    hashCode = hashCode * 59 + this.FileName.GetHashCode();
                if (this.FileContent != null)
                    hashCode = hashCode * 59 + this.FileContent.GetHashCode();
                if (this.FileNames != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.FileNames);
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
            // No validation rules are enforced on this type.
            yield break;
        }
    }
}
