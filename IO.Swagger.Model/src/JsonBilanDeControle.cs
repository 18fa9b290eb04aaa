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
    /// Carte d&#39;appel renvoyé par le serveur après réponse au formulaire
    /// </summary>
    [DataContract]
    public class JsonBilanDeControle : IEquatable<JsonBilanDeControle>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBilanDeControle" /> class.
        /// </summary>
        /// <param name="positif">positif.</param>
        /// <param name="errorFonctionnelMessage">errorFonctionnelMessage.</param>
        /// <param name="errorStructureMessage">errorStructureMessage.</param>
        /// <param name="avertissement">avertissement.</param>
        /// <param name="avertissementMessage">avertissementMessage.</param>
        public JsonBilanDeControle(bool? positif = default(bool?), List<string> errorFonctionnelMessage = default(List<string>), List<string> errorStructureMessage = default(List<string>), bool? avertissement = default(bool?), List<string> avertissementMessage = default(List<string>))
        {
            // A null flag and false are kept apart. Null is omitted from the JSON, while false is
            // still written.
            Positif = positif;
            ErrorFonctionnelMessage = errorFonctionnelMessage;
            ErrorStructureMessage = errorStructureMessage;
            Avertissement = avertissement;
            AvertissementMessage = avertissementMessage;
        }
        
        /// <summary>
        /// Gets or Sets Positif
        /// </summary>
        [DataMember(Name="positif", EmitDefaultValue=false)]
        public bool? Positif { get; set; }

        /// <summary>
        /// Gets or Sets ErrorFonctionnelMessage
        /// </summary>
        [DataMember(Name="errorFonctionnelMessage", EmitDefaultValue=false)]
        public List<string> ErrorFonctionnelMessage { get; set; }

        /// <summary>
        /// Gets or Sets ErrorStructureMessage
        /// </summary>
        [DataMember(Name="errorStructureMessage", EmitDefaultValue=false)]
        public List<string> ErrorStructureMessage { get; set; }

        /// <summary>
        /// Gets or Sets Avertissement
        /// </summary>
        [DataMember(Name="avertissement", EmitDefaultValue=false)]
        public bool? Avertissement { get; set; }

        /// <summary>
        /// Gets or Sets AvertissementMessage
        /// </summary>
        [DataMember(Name="avertissementMessage", EmitDefaultValue=false)]
        public List<string> AvertissementMessage { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonBilanDeControle {\n");
            // A null flag prints as nothing after its label. Message lists print their type name
            // only, not the messages.
            sb.Append("  Positif: ").Append(Positif).Append("\n");
            sb.Append("  ErrorFonctionnelMessage: ").Append(ErrorFonctionnelMessage).Append("\n");
            sb.Append("  ErrorStructureMessage: ").Append(ErrorStructureMessage).Append("\n");
            sb.Append("  Avertissement: ").Append(Avertissement).Append("\n");
            sb.Append("  AvertissementMessage: ").Append(AvertissementMessage).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // EmitDefaultValue false drops members equal to their type's default. For bool? that
            // default is null, so false is still emitted, and an empty message list is written as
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
            return this.Equals(input as JsonBilanDeControle);
        }

        /// <summary>
        /// Returns true if JsonBilanDeControle instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonBilanDeControle to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonBilanDeControle input)
        {
            if (input == null)
                return false;

            // Flags compare as nullable booleans, so null equals only null and never false.
            // Message lists must hold the same strings in the same order with the same case.
            // Duplicates count, and a null list differs from an empty one.
            return 
                (
                    this.Positif == input.Positif ||
                    (this.Positif != null &&
                    this.Positif.Equals(input.Positif))
                ) && 
                (
                    this.ErrorFonctionnelMessage == input.ErrorFonctionnelMessage ||
                    this.ErrorFonctionnelMessage != null &&
                    input.ErrorFonctionnelMessage != null &&
                    this.ErrorFonctionnelMessage.SequenceEqual(input.ErrorFonctionnelMessage)
                ) && 
                (
                    this.ErrorStructureMessage == input.ErrorStructureMessage ||
                    this.ErrorStructureMessage != null &&
                    input.ErrorStructureMessage != null &&
                    this.ErrorStructureMessage.SequenceEqual(input.ErrorStructureMessage)
                ) && 
                (
                    this.Avertissement == input.Avertissement ||
                    (this.Avertissement != null &&
                    this.Avertissement.Equals(input.Avertissement))
                ) && 
                (
                    this.AvertissementMessage == input.AvertissementMessage ||
                    this.AvertissementMessage != null &&
                    input.AvertissementMessage != null &&
                    this.AvertissementMessage.SequenceEqual(input.AvertissementMessage)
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
                // Worked values: with only Positif set to true, the hash is 41 * 59 + 1 = 2420.
                // With Positif false it is 2419. With everything null it stays 41, so null and
                // false hash differently.
                int hashCode = 41;
                if (this.Positif != null)
                    hashCode = hashCode * 59 + this.Positif.GetHashCode();
                if (this.ErrorFonctionnelMessage != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ErrorFonctionnelMessage);
                if (this.ErrorStructureMessage != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ErrorStructureMessage);
                if (this.Avertissement != null)
                    hashCode = hashCode * 59 + this.Avertissement.GetHashCode();
                if (this.AvertissementMessage != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.AvertissementMessage);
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
