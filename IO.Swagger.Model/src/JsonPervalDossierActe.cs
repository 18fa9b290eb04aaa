using System.Linq;
using System.Text;
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;

namespace IO.Swagger.Model {
    /// <summary>
    /// Possède les informations de demande pervale
    /// </summary>
    [DataContract]
    public class JsonPervalDossierActe : IEquatable<JsonPervalDossierActe>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPervalDossierActe" /> class.
        /// </summary>
        public JsonPervalDossierActe(JsonActe acte = null, JsonDossier dossier = null, string idMessage = null)
        {
            // Arguments are stored unchecked. A null Acte, Dossier or IdMessage is omitted from
            // the serialised JSON.
            this.Acte = acte;
            this.Dossier = dossier;
            this.IdMessage = idMessage;
        }
        
        /// <summary>
        /// Gets or Sets Acte
        /// </summary>
        [DataMember(Name="acte", EmitDefaultValue=false)]
        public JsonActe Acte { get; set; }

        /// <summary>
        /// Gets or Sets Dossier
        /// </summary>
        [DataMember(Name="dossier", EmitDefaultValue=false)]
        public JsonDossier Dossier { get; set; }

        /// <summary>
        /// Gets or Sets IdMessage
        /// </summary>
        [DataMember(Name="idMessage", EmitDefaultValue=false)]
        public string IdMessage { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member appends nothing. Acte and Dossier print through their own ToString
            // overrides.
            var sb = new StringBuilder();
            sb.Append("class JsonPervalDossierActe {\n");
            sb.Append("  Acte: ").Append(Acte).Append("\n");
            sb.Append("  Dossier: ").Append(Dossier).Append("\n");
            sb.Append("  IdMessage: ").Append(IdMessage).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Output uses the DataMember names acte, dossier and idMessage. Null members are
            // dropped because EmitDefaultValue is false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Null, or an argument that is not a JsonPervalDossierActe, becomes null through the
            // as cast and yields false.
            return this.Equals(input as JsonPervalDossierActe);
        }

        /// <summary>
        /// Returns true if JsonPervalDossierActe instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPervalDossierActe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPervalDossierActe input)
        {
            if (input == null)
                return false;

            // Acte and Dossier are compared through their own Equals. Two nulls compare equal; one
            // null does not.
            return 
                (
                    this.Acte == input.Acte ||
                    (this.Acte != null &&
                    this.Acte.Equals(input.Acte))
                ) && 
                (
                    this.Dossier == input.Dossier ||
                    (this.Dossier != null &&
                    this.Dossier.Equals(input.Dossier))
                ) && 
                (
                    this.IdMessage == input.IdMessage ||
                    (this.IdMessage != null &&
                    this.IdMessage.Equals(input.IdMessage))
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
                // With all three members null the hash is 41. With only IdMessage set it is 41 *
                // 59 + IdMessage.GetHashCode() = 2419 + that hash. A member added to Equals must
                // also be added here, or equal instances could hash apart.
                int hashCode = 41;
                if (this.Acte != null)
                    hashCode = hashCode * 59 + this.Acte.GetHashCode();
                if (this.Dossier != null)
                    hashCode = hashCode * 59 + this.Dossier.GetHashCode();
                if (this.IdMessage != null)
                    hashCode = hashCode * 59 + this.IdMessage.GetHashCode();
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
            // No rule is checked, so validation always succeeds.
            yield break;
        }
    }
}
