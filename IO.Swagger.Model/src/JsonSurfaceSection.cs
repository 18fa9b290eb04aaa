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
    /// JsonSurfaceSection
    /// </summary>
    [DataContract]
    public class JsonSurfaceSection : IEquatable<JsonSurfaceSection>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSurfaceSection" /> class.
        /// </summary>
        /// <param name="ha">ha</param>
        /// <param name="ares">ares</param>
        /// <param name="ca">ca</param>
        public JsonSurfaceSection(decimal? ha = null, decimal? ares = null, decimal? ca = null)
        {
            // Ha, Ares and Ca are stored independently. Nothing here converts between them or
            // limits their range, so negative or fractional values are kept as given.
            this.Ha = ha;
            this.Ares = ares;
            this.Ca = ca;
        }
        
        /// <summary>
        /// Gets or Sets Ha
        /// </summary>
        [DataMember(Name="ha", EmitDefaultValue=false)]
        public decimal? Ha { get; set; }

        /// <summary>
        /// Gets or Sets Ares
        /// </summary>
        [DataMember(Name="ares", EmitDefaultValue=false)]
        public decimal? Ares { get; set; }

        /// <summary>
        /// Gets or Sets Ca
        /// </summary>
        [DataMember(Name="ca", EmitDefaultValue=false)]
        public decimal? Ca { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSurfaceSection {\n");
            // A null value prints as an empty gap after the label, while zero prints as 0, so the
            // two stay distinguishable in this text.
            sb.Append("  Ha: ").Append(Ha).Append("\n");
            sb.Append("  Ares: ").Append(Ares).Append("\n");
            sb.Append("  Ca: ").Append(Ca).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are left out, so a section with only Ha set serializes to an object
            // with the single key "ha".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSurfaceSection);
        }

        /// <summary>
        /// Returns true if JsonSurfaceSection instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSurfaceSection to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSurfaceSection input)
        {
            if (input == null)
                return false;

            // decimal? compares numerically, so Ha 2.50 equals Ha 2.5. Two nulls are equal, but
            // null never equals 0.
            return 
                (
                    this.Ha == input.Ha ||
                    (this.Ha != null &&
                    this.Ha.Equals(input.Ha))
                ) && 
                (
                    this.Ares == input.Ares ||
                    (this.Ares != null &&
                    this.Ares.Equals(input.Ares))
                ) && 
                (
                    this.Ca == input.Ca ||
                    (this.Ca != null &&
                    this.Ca.Equals(input.Ca))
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
                // Null members are skipped rather than counted as a step. Ha = 3 alone and Ares =
                // 3 alone both give 41 * 59 + (3m).GetHashCode(), 2419 plus that hash, and Equals
                // still tells them apart. With all three null the result is 41.
                if (this.Ha != null)
                    hashCode = hashCode * 59 + this.Ha.GetHashCode();
                if (this.Ares != null)
                    hashCode = hashCode * 59 + this.Ares.GetHashCode();
                if (this.Ca != null)
                    hashCode = hashCode * 59 + this.Ca.GetHashCode();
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
            // No range or presence check is made, so any combination of values, including all
            // null, is accepted.
            yield break;
        }
    }

}
