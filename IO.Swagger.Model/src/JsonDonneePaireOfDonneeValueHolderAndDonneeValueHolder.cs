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
    /// JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder
    /// </summary>
    [DataContract]
    public class JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder :  IEquatable<JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder" /> class.
        /// </summary>
        /// <param name="gauche">Gauche.</param>
        /// <param name="droite">Droite.</param>
        public JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder(JsonDonneeValueHolderOfBoolean gauche = null, JsonDonneeValueHolderOfInteger droite = null)
        {
            // Gauche holds a boolean holder and Droite an integer holder, so the two sides cannot
            // be swapped. The constructor order here is gauche then droite.
            this.Gauche = gauche;
            this.Droite = droite;
        }
        
        /// <summary>
        /// Gets or Sets Gauche
        /// </summary>
        [DataMember(Name="gauche", EmitDefaultValue=false)]
        public JsonDonneeValueHolderOfBoolean Gauche { get; set; }

        /// <summary>
        /// Gets or Sets Droite
        /// </summary>
        [DataMember(Name="droite", EmitDefaultValue=false)]
        public JsonDonneeValueHolderOfInteger Droite { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder {\n");
            // Each side prints through its holder's ToString. A null side prints as empty text.
            sb.Append("  Gauche: ").Append(Gauche).Append("\n");
            sb.Append("  Droite: ").Append(Droite).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Each set side is written as a nested JSON object under "gauche" or "droite".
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
            return this.Equals(input as JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder);
        }

        /// <summary>
        /// Returns true if JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder input)
        {
            if (input == null)
                return false;

            // Each side compares through its holder type's Equals. A null side matches only
            // another null side.
            return 
                (
                    this.Gauche == input.Gauche ||
                    (this.Gauche != null &&
                    this.Gauche.Equals(input.Gauche))
                ) && 
                (
                    this.Droite == input.Droite ||
                    (this.Droite != null &&
                    this.Droite.Equals(input.Droite))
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
                // The order matters. Gauche is multiplied through by 59 before Droite is added, so
                // a pair with hashes (a, b) gives (2419 + a) * 59 + b.
                int hashCode = 41;
                if (this.Gauche != null)
                    hashCode = hashCode * 59 + this.Gauche.GetHashCode();
                if (this.Droite != null)
                    hashCode = hashCode * 59 + this.Droite.GetHashCode();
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
