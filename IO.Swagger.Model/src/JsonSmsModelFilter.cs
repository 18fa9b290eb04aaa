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
    /// Search criteria for text-message templates. AllSmsModel holds another filter of the same
    /// type, so filters can nest.
    /// </summary>
    [DataContract]
    public class JsonSmsModelFilter :  IEquatable<JsonSmsModelFilter>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSmsModelFilter" /> class.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="message">Message.</param>
        /// <param name="fichorgaOn">FichorgaOn.</param>
        /// <param name="allSmsModel">AllSmsModel.</param>
        public JsonSmsModelFilter(JsonTypeSmsModel type = default(JsonTypeSmsModel), string libelle = null, string message = null, bool? fichorgaOn = null, JsonSmsModelFilter allSmsModel = null)
        {
            this.Type = type;
            this.Libelle = libelle;
            this.Message = message;
            // The JSON key for this member is fichorga_on, unlike fichorga on JsonSmsModel;
            // renaming either changes what the service receives.
            this.FichorgaOn = fichorgaOn;
            // The nested filter is stored by reference. A filter must never reach itself through
            // AllSmsModel: ToString, Equals and GetHashCode follow the chain with no end, and
            // Newtonsoft throws on a reference loop by default when serialising.
            this.AllSmsModel = allSmsModel;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeSmsModel Type { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets FichorgaOn
        /// </summary>
        [DataMember(Name="fichorga_on", EmitDefaultValue=false)]
        public bool? FichorgaOn { get; set; }

        /// <summary>
        /// Gets or Sets AllSmsModel
        /// </summary>
        [DataMember(Name="allSmsModel", EmitDefaultValue=false)]
        public JsonSmsModelFilter AllSmsModel { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSmsModelFilter {\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  FichorgaOn: ").Append(FichorgaOn).Append("\n");
            // The nested filter prints through this same ToString, so each level adds a full class
            // block inside its parent.
            sb.Append("  AllSmsModel: ").Append(AllSmsModel).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSmsModelFilter);
        }

        /// <summary>
        /// Returns true if JsonSmsModelFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSmsModelFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSmsModelFilter input)
        {
            if (input == null)
                return false;

            // Comparison recurses into AllSmsModel, so two filters are equal only if their whole
            // chains match member by member. Two nulls count as equal.
            return 
                (
                    this.Type == input.Type ||
                    this.Type.Equals(input.Type)
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.Message == input.Message ||
                    (this.Message != null &&
                    this.Message.Equals(input.Message))
                ) && 
                (
                    this.FichorgaOn == input.FichorgaOn ||
                    (this.FichorgaOn != null &&
                    this.FichorgaOn.Equals(input.FichorgaOn))
                ) && 
                (
                    this.AllSmsModel == input.AllSmsModel ||
                    (this.AllSmsModel != null &&
                    this.AllSmsModel.Equals(input.AllSmsModel))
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
                // Type is always folded in first. With every other member null the hash is 41 × 59
                // + Type's hash, that is 2419 plus that hash.
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.Message != null)
                    hashCode = hashCode * 59 + this.Message.GetHashCode();
                if (this.FichorgaOn != null)
                    hashCode = hashCode * 59 + this.FichorgaOn.GetHashCode();
                if (this.AllSmsModel != null)
                    hashCode = hashCode * 59 + this.AllSmsModel.GetHashCode();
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
            // No rules are declared, so validation of this model always succeeds.
            yield break;
        }
    }

}
