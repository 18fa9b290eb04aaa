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
    /// JsonDonneePaireOfBooleanAndString
    /// </summary>
    [DataContract]
    public class JsonDonneePaireOfBooleanAndString :  IEquatable<JsonDonneePaireOfBooleanAndString>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDonneePaireOfBooleanAndString" /> class.
        /// </summary>
        /// <param name="droite">Droite.</param>
        /// <param name="gauche">Gauche.</param>
        public JsonDonneePaireOfBooleanAndString(string droite = null, bool? gauche = null)
        {
            // The constructor takes droite before gauche, the reverse of the value-holder pair, so
            // positional arguments do not carry over between the two pair types.
            this.Droite = droite;
            // Gauche is a nullable bool. Null means unset and is omitted from the JSON, while
            // false is still written.
            this.Gauche = gauche;
        }
        
        /// <summary>
        /// Gets or Sets Droite
        /// </summary>
        [DataMember(Name="droite", EmitDefaultValue=false)]
        public string Droite { get; set; }

        /// <summary>
        /// Gets or Sets Gauche
        /// </summary>
        [DataMember(Name="gauche", EmitDefaultValue=false)]
        public bool? Gauche { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDonneePaireOfBooleanAndString {\n");
            sb.Append("  Droite: ").Append(Droite).Append("\n");
            sb.Append("  Gauche: ").Append(Gauche).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys are "droite" and "gauche". A null side is left out.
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
            return this.Equals(input as JsonDonneePaireOfBooleanAndString);
        }

        /// <summary>
        /// Returns true if JsonDonneePaireOfBooleanAndString instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDonneePaireOfBooleanAndString to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDonneePaireOfBooleanAndString input)
        {
            if (input == null)
                return false;

            // A null Gauche never equals false, and a null Droite never equals an empty string.
            return 
                (
                    this.Droite == input.Droite ||
                    (this.Droite != null &&
                    this.Droite.Equals(input.Droite))
                ) && 
                (
                    this.Gauche == input.Gauche ||
                    (this.Gauche != null &&
                    this.Gauche.Equals(input.Gauche))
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
                // A bool hashes to 1 for true and 0 for false. With only Gauche = true the hash is
                // 41 * 59 + 1 = 2420, and with only Gauche = false it is 2419.
                int hashCode = 41;
                if (this.Droite != null)
                    hashCode = hashCode * 59 + this.Droite.GetHashCode();
                if (this.Gauche != null)
                    hashCode = hashCode * 59 + this.Gauche.GetHashCode();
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
