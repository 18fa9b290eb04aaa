using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// BilanDeControle
    /// </summary>
    [DataContract]
    public class JsonBilanDeControleControl : IEquatable<JsonBilanDeControleControl>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBilanDeControleControl" /> class.
        /// </summary>
        /// <param name="errorStructureMessage">errorStructureMessage.</param>
        /// <param name="errorFonctionnelMessage">errorFonctionnelMessage.</param>
        /// <param name="avertissementMessage">avertissementMessage.</param>
        /// <param name="positif">positif.</param>
        /// <param name="avertissement">avertissement.</param>
        public JsonBilanDeControleControl(List<string> errorStructureMessage = default(List<string>), List<string> errorFonctionnelMessage = default(List<string>), List<string> avertissementMessage = default(List<string>), bool? positif = default(bool?), bool? avertissement = default(bool?))
        {
            // Holds the same fields as JsonBilanDeControle, but the parameter order differs: the
            // three message lists come first, then Positif, then Avertissement. Positional calls
            // must follow this order.
            ErrorStructureMessage = errorStructureMessage;
            ErrorFonctionnelMessage = errorFonctionnelMessage;
            AvertissementMessage = avertissementMessage;
            Positif = positif;
            Avertissement = avertissement;
        }
        
        /// <summary>
        /// Gets or Sets ErrorStructureMessage
        /// </summary>
        [DataMember(Name="errorStructureMessage", EmitDefaultValue=false)]
        public List<string> ErrorStructureMessage { get; set; }

        /// <summary>
        /// Gets or Sets ErrorFonctionnelMessage
        /// </summary>
        [DataMember(Name="errorFonctionnelMessage", EmitDefaultValue=false)]
        public List<string> ErrorFonctionnelMessage { get; set; }

        /// <summary>
        /// Gets or Sets AvertissementMessage
        /// </summary>
        [DataMember(Name="avertissementMessage", EmitDefaultValue=false)]
        public List<string> AvertissementMessage { get; set; }

        /// <summary>
        /// Gets or Sets Positif
        /// </summary>
        [DataMember(Name="positif", EmitDefaultValue=false)]
        public bool? Positif { get; set; }

        /// <summary>
        /// Gets or Sets Avertissement
        /// </summary>
        [DataMember(Name="avertissement", EmitDefaultValue=false)]
        public bool? Avertissement { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonBilanDeControleControl {\n");
            // Message lists print their type name only. Null flags print as nothing after their
            // label.
            sb.Append("  ErrorStructureMessage: ").Append(ErrorStructureMessage).Append("\n");
            sb.Append("  ErrorFonctionnelMessage: ").Append(ErrorFonctionnelMessage).Append("\n");
            sb.Append("  AvertissementMessage: ").Append(AvertissementMessage).Append("\n");
            sb.Append("  Positif: ").Append(Positif).Append("\n");
            sb.Append("  Avertissement: ").Append(Avertissement).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are omitted. Because the default of bool? is null, a false flag is
            // still written, and an empty list is written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonBilanDeControleControl);
        }

        /// <summary>
        /// Returns true if JsonBilanDeControleControl instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonBilanDeControleControl to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonBilanDeControleControl input)
        {
            if (input == null)
                return false;

            // Lists must hold the same strings in the same order with the same case, and a null
            // list differs from an empty one. A flag set to null equals only null.
            return 
                (
                    this.ErrorStructureMessage == input.ErrorStructureMessage ||
                    this.ErrorStructureMessage != null &&
                    input.ErrorStructureMessage != null &&
                    this.ErrorStructureMessage.SequenceEqual(input.ErrorStructureMessage)
                ) && 
                (
                    this.ErrorFonctionnelMessage == input.ErrorFonctionnelMessage ||
                    this.ErrorFonctionnelMessage != null &&
                    input.ErrorFonctionnelMessage != null &&
                    this.ErrorFonctionnelMessage.SequenceEqual(input.ErrorFonctionnelMessage)
                ) && 
                (
                    this.AvertissementMessage == input.AvertissementMessage ||
                    this.AvertissementMessage != null &&
                    input.AvertissementMessage != null &&
                    this.AvertissementMessage.SequenceEqual(input.AvertissementMessage)
                ) && 
                (
                    this.Positif == input.Positif ||
                    (this.Positif != null &&
                    this.Positif.Equals(input.Positif))
                ) && 
                (
                    this.Avertissement == input.Avertissement ||
                    (this.Avertissement != null &&
                    this.Avertissement.Equals(input.Avertissement))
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
                // Fields are folded in declaration order. For example, with Positif true,
                // Avertissement false and every list null: 41 * 59 + 1 = 2420, then 2420 * 59 + 0
                // = 142780.
                int hashCode = 41;
                if (this.ErrorStructureMessage != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ErrorStructureMessage);
                if (this.ErrorFonctionnelMessage != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ErrorFonctionnelMessage);
                if (this.AvertissementMessage != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.AvertissementMessage);
                if (this.Positif != null)
                    hashCode = hashCode * 59 + this.Positif.GetHashCode();
                if (this.Avertissement != null)
                    hashCode = hashCode * 59 + this.Avertissement.GetHashCode();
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
            // Makes no checks of its own and always yields an empty sequence.
            yield break;
        }
    }
}
