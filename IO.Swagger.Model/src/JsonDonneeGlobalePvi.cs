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
    /// JsonDonneeGlobalePvi
    /// </summary>
    [DataContract]
    public class JsonDonneeGlobalePvi :  IEquatable<JsonDonneeGlobalePvi>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDonneeGlobalePvi" /> class.
        /// </summary>
        /// <param name="donneeIMM012018">DonneeIMM012018.</param>
        /// <param name="donneeIMM012019">DonneeIMM012019.</param>
        /// <param name="donnee">Donnee.</param>
        public JsonDonneeGlobalePvi(JsonDonneePvi012018 donneeIMM012018 = null, JsonDonneePvi012019 donneeIMM012019 = null, JsonDonneePvi donnee = null)
        {
            // The three members have distinct types and are independent. Any subset may be set,
            // and unset ones are left out of the JSON.
            this.DonneeIMM012018 = donneeIMM012018;
            this.DonneeIMM012019 = donneeIMM012019;
            this.Donnee = donnee;
        }
        
        /// <summary>
        /// Gets or Sets DonneeIMM012018
        /// </summary>
        [DataMember(Name="donneeIMM012018", EmitDefaultValue=false)]
        public JsonDonneePvi012018 DonneeIMM012018 { get; set; }

        /// <summary>
        /// Gets or Sets DonneeIMM012019
        /// </summary>
        [DataMember(Name="donneeIMM012019", EmitDefaultValue=false)]
        public JsonDonneePvi012019 DonneeIMM012019 { get; set; }

        /// <summary>
        /// Gets or Sets Donnee
        /// </summary>
        [DataMember(Name="donnee", EmitDefaultValue=false)]
        public JsonDonneePvi Donnee { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDonneeGlobalePvi {\n");
            // Nested members print through their own ToString. A null member prints as empty text.
            sb.Append("  DonneeIMM012018: ").Append(DonneeIMM012018).Append("\n");
            sb.Append("  DonneeIMM012019: ").Append(DonneeIMM012019).Append("\n");
            sb.Append("  Donnee: ").Append(Donnee).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Each set member is written as a nested JSON object under its DataMember name.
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
            return this.Equals(input as JsonDonneeGlobalePvi);
        }

        /// <summary>
        /// Returns true if JsonDonneeGlobalePvi instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDonneeGlobalePvi to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDonneeGlobalePvi input)
        {
            if (input == null)
                return false;

            // Equality delegates to each nested type's own Equals, so how deeply members are
            // compared depends on those types.
            return 
                (
                    this.DonneeIMM012018 == input.DonneeIMM012018 ||
                    (this.DonneeIMM012018 != null &&
                    this.DonneeIMM012018.Equals(input.DonneeIMM012018))
                ) && 
                (
                    this.DonneeIMM012019 == input.DonneeIMM012019 ||
                    (this.DonneeIMM012019 != null &&
                    this.DonneeIMM012019.Equals(input.DonneeIMM012019))
                ) && 
                (
                    this.Donnee == input.Donnee ||
                    (this.Donnee != null &&
                    this.Donnee.Equals(input.Donnee))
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
                // The hash depends on the nested types' GetHashCode. With only Donnee set to hash
                // h, the result is 2419 + h.
                int hashCode = 41;
                if (this.DonneeIMM012018 != null)
                    hashCode = hashCode * 59 + this.DonneeIMM012018.GetHashCode();
                if (this.DonneeIMM012019 != null)
                    hashCode = hashCode * 59 + this.DonneeIMM012019.GetHashCode();
                if (this.Donnee != null)
                    hashCode = hashCode * 59 + this.Donnee.GetHashCode();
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
            // No validation rules are enforced.
            yield break;
        }
    }
}
