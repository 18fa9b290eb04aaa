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
    /// JsonDonneeComplementaireType
    /// </summary>
    [DataContract]
    public class JsonDonneeComplementaireType :  IEquatable<JsonDonneeComplementaireType>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDonneeComplementaireType" /> class.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="nom">Nom.</param>
        /// <param name="type">Type.</param>
        public JsonDonneeComplementaireType(string value = null, string nom = null, string type = null)
        {
            // Value is kept as a string whatever Type says. Nothing here converts it or checks it
            // against Type.
            this.Value = value;
            this.Nom = nom;
            this.Type = type;
        }
        
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="value", EmitDefaultValue=false)]
        public string Value { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public string Type { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDonneeComplementaireType {\n");
            // A null member prints as empty text after its label.
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are omitted from the JSON. Only the ones that are set appear, under
            // "value", "nom" and "type".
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
            return this.Equals(input as JsonDonneeComplementaireType);
        }

        /// <summary>
        /// Returns true if JsonDonneeComplementaireType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDonneeComplementaireType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDonneeComplementaireType input)
        {
            if (input == null)
                return false;

            // All three strings must match exactly, case included. The same Nom with a different
            // Type counts as a different field.
            return 
                (
                    this.Value == input.Value ||
                    (this.Value != null &&
                    this.Value.Equals(input.Value))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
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
                // With only Nom set to a string hashing to h, the result is 41 * 59 + h = 2419 +
                // h. A null member adds nothing and does not multiply.
                int hashCode = 41;
                if (this.Value != null)
                    hashCode = hashCode * 59 + this.Value.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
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
