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
    /// JsonSuperficieCadastreType
    /// </summary>
    [DataContract]
    public class JsonSuperficieCadastreType : IEquatable<JsonSuperficieCadastreType>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSuperficieCadastreType" /> class.
        /// </summary>
        /// <param name="volume">volume</param>
        /// <param name="lot">lot</param>
        public JsonSuperficieCadastreType(List<JsonVolumeTeleactesType> volume = null, List<JsonLotCoproprieteType> lot = null)
        {
            // Both lists are kept by reference. A null list is omitted from the JSON, while an
            // empty one is written as [].
            this.Volume = volume;
            this.Lot = lot;
        }
        
        /// <summary>
        /// Gets or Sets Volume
        /// </summary>
        [DataMember(Name="volume", EmitDefaultValue=false)]
        public List<JsonVolumeTeleactesType> Volume { get; set; }

        /// <summary>
        /// Gets or Sets Lot
        /// </summary>
        [DataMember(Name="lot", EmitDefaultValue=false)]
        public List<JsonLotCoproprieteType> Lot { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSuperficieCadastreType {\n");
            // The lists print as their type name, not their contents, so this text shows neither
            // the volumes nor the lots.
            sb.Append("  Volume: ").Append(Volume).Append("\n");
            sb.Append("  Lot: ").Append(Lot).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys are "volume" and "lot" from the DataMember attributes, and each holds an
            // array of the element type's own JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSuperficieCadastreType);
        }

        /// <summary>
        /// Returns true if JsonSuperficieCadastreType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSuperficieCadastreType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSuperficieCadastreType input)
        {
            if (input == null)
                return false;

            // Each list must hold equal elements in the same order, so the same items in a
            // different order are unequal. A null list never equals an empty one.
            return 
                (
                    this.Volume == input.Volume ||
                    this.Volume != null &&
                    input.Volume != null &&
                    this.Volume.SequenceEqual(input.Volume)
                ) && 
                (
                    this.Lot == input.Lot ||
                    this.Lot != null &&
                    input.Lot != null &&
                    this.Lot.SequenceEqual(input.Lot)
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
                // Null lists add no step, so an instance with both lists null hashes to 41, and
                // one with only Volume set hashes to 41 * 59 + ListHash.Of(Volume).
                if (this.Volume != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Volume);
                if (this.Lot != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Lot);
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
            // Always passes; the list contents are not inspected.
            yield break;
        }
    }

}
