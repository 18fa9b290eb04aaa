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
    /// JsonSynthese2048IMMType
    /// </summary>
    [DataContract]
    public class JsonSynthese2048IMMType : IEquatable<JsonSynthese2048IMMType>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSynthese2048IMMType" /> class.
        /// </summary>
        /// <param name="situationPVITFCTCTCTNRC">situationPVITFCTCTCTNRC</param>
        public JsonSynthese2048IMMType(List<JsonSituationPviType> situationPVITFCTCTCTNRC = null)
        {
            this.SituationPVITFCTCTCTNRC = situationPVITFCTCTCTNRC;
        }
        
        /// <summary>
        /// Gets or Sets SituationPVITFCTCTCTNRC
        /// </summary>
        [DataMember(Name="situation-PVI-TFCTC-TCTNRC", EmitDefaultValue=false)]
        public List<JsonSituationPviType> SituationPVITFCTCTCTNRC { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSynthese2048IMMType {\n");
            // The list prints as its type name, not its elements.
            sb.Append("  SituationPVITFCTCTCTNRC: ").Append(SituationPVITFCTCTCTNRC).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON key is "situation-PVI-TFCTC-TCTNRC", taken from the DataMember attribute
            // rather than the property name, so renaming the property leaves the wire format
            // unchanged. A null list is omitted from the JSON, while an empty one is written as
            // [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSynthese2048IMMType);
        }

        /// <summary>
        /// Returns true if JsonSynthese2048IMMType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSynthese2048IMMType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSynthese2048IMMType input)
        {
            if (input == null)
                return false;

            // Equal only when both lists are null, or both hold equal elements in the same order.
            // A null list and an empty list are not equal.
            return 
                (
                    this.SituationPVITFCTCTCTNRC == input.SituationPVITFCTCTCTNRC ||
                    this.SituationPVITFCTCTCTNRC != null &&
                    input.SituationPVITFCTCTCTNRC != null &&
                    this.SituationPVITFCTCTCTNRC.SequenceEqual(input.SituationPVITFCTCTCTNRC)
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
                int hashCode = 41;
                // A null list adds no step, so the hash stays at 41. Otherwise the list's hash,
                // taken from its elements in order, is folded in.
                if (this.SituationPVITFCTCTCTNRC != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SituationPVITFCTCTCTNRC);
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
            // Always passes; the list and its elements are not inspected.
            yield break;
        }
    }

}
