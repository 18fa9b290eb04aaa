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
    /// Text-message template. A member holding its default value is omitted from the JSON.
    /// </summary>
    [DataContract]
    public class JsonSmsModel :  IEquatable<JsonSmsModel>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSmsModel" /> class.
        /// </summary>
        /// <param name="smsModelId">SmsModelId.</param>
        /// <param name="type">Type.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="message">Message.</param>
        /// <param name="fichorga">Fichorga.</param>
        public JsonSmsModel(decimal? smsModelId = null, JsonTypeSmsModel type = default(JsonTypeSmsModel), string libelle = null, string message = null, bool? fichorga = null)
        {
            // Type defaults to default(JsonTypeSmsModel). With EmitDefaultValue=false that value
            // is dropped when serialising, so a template whose type equals the default is sent
            // without a type key.
            this.SmsModelId = smsModelId;
            this.Type = type;
            this.Libelle = libelle;
            this.Message = message;
            // For the nullable members only null counts as default, so Fichorga false and
            // SmsModelId 0 are still written out.
            this.Fichorga = fichorga;
        }
        
        /// <summary>
        /// Gets or Sets SmsModelId
        /// </summary>
        [DataMember(Name="smsModelId", EmitDefaultValue=false)]
        public decimal? SmsModelId { get; set; }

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
        /// Gets or Sets Fichorga
        /// </summary>
        [DataMember(Name="fichorga", EmitDefaultValue=false)]
        public bool? Fichorga { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSmsModel {\n");
            sb.Append("  SmsModelId: ").Append(SmsModelId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Fichorga: ").Append(Fichorga).Append("\n");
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
            // Null or an object of another type gives false through the as cast.
            return this.Equals(input as JsonSmsModel);
        }

        /// <summary>
        /// Returns true if JsonSmsModel instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSmsModel to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSmsModel input)
        {
            if (input == null)
                return false;

            // Two nulls count as equal. Type is compared through its own Equals. Strings compare
            // ordinally and case-sensitively, so "A" and "a" differ.
            return 
                (
                    this.SmsModelId == input.SmsModelId ||
                    (this.SmsModelId != null &&
                    this.SmsModelId.Equals(input.SmsModelId))
                ) && 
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
                    this.Fichorga == input.Fichorga ||
                    (this.Fichorga != null &&
                    this.Fichorga.Equals(input.Fichorga))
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
                if (this.SmsModelId != null)
                    hashCode = hashCode * 59 + this.SmsModelId.GetHashCode();
                // Type contributes on every call, whatever its value; the nullable members add
                // nothing when null.
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.Message != null)
                    hashCode = hashCode * 59 + this.Message.GetHashCode();
                if (this.Fichorga != null)
                    hashCode = hashCode * 59 + this.Fichorga.GetHashCode();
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
