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
    /// JsonHypothequeFilter
    /// </summary>
    [DataContract]
    public class JsonHypothequeFilter : IEquatable<JsonHypothequeFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonHypothequeFilter" /> class.
        /// </summary>
        /// <param name="formaliteId">formaliteId.</param>
        /// <param name="retourType">retourType.</param>
        public JsonHypothequeFilter(decimal? formaliteId = default(decimal?), JsonRetourTypeHypotheque retourType = default(JsonRetourTypeHypotheque))
        {
            // Both criteria are optional, and when left out FormaliteId stays null.
            this.FormaliteId = formaliteId;
            this.RetourType = retourType;
        }
        
        /// <summary>
        /// Gets or Sets FormaliteId
        /// </summary>
        [DataMember(Name="formaliteId", EmitDefaultValue=false)]
        public decimal? FormaliteId { get; set; }
        /// <summary>
        /// Gets or Sets RetourType
        /// </summary>
        [DataMember(Name="retourType", EmitDefaultValue=false)]
        public JsonRetourTypeHypotheque RetourType { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonHypothequeFilter {\n");
            sb.Append("  FormaliteId: ").Append(FormaliteId).Append("\n");
            sb.Append("  RetourType: ").Append(RetourType).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // An unset FormaliteId is omitted from the JSON, so a filter built with no arguments
            // is written without a "formaliteId" key.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonHypothequeFilter);
        }

        /// <summary>
        /// Returns true if JsonHypothequeFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonHypothequeFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonHypothequeFilter input)
        {
            if (input == null)
                return false;

            // FormaliteId compares by numeric value, so 7m and 7.0m match. Both null also counts
            // as a match.
            return 
                (
                    this.FormaliteId == input.FormaliteId ||
                    (this.FormaliteId != null &&
                    this.FormaliteId.Equals(input.FormaliteId))
                ) && 
                (
                    this.RetourType == input.RetourType ||
                    (this.RetourType != null &&
                    this.RetourType.Equals(input.RetourType))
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
                // A null member is skipped rather than mixed in as zero. Example: with only
                // FormaliteId set, hashing to h, the result is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                if (this.FormaliteId != null)
                    hashCode = hashCode * 59 + this.FormaliteId.GetHashCode();
                if (this.RetourType != null)
                    hashCode = hashCode * 59 + this.RetourType.GetHashCode();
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
            // No checks are made, so a filter with no criteria set is accepted.
            yield break;
        }
    }
}
