using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{ 
    /// <summary>
    /// Modèle d&#39;un contact téléphonique
    /// </summary>
    [DataContract]
    public partial class ClientQueriesContactTelephoneDto : IEquatable<ClientQueriesContactTelephoneDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesContactTelephoneDto" /> class.
        /// </summary>
        public ClientQueriesContactTelephoneDto()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesContactTelephoneDto" /> class.
        /// </summary>
        /// <param name="typeTelephone">Le type de téléphone.</param>
        /// <param name="numero">Le numéro du téléphone.</param>
        public ClientQueriesContactTelephoneDto(ClientQueriesContactEnumsTypeTelephone typeTelephone = default(ClientQueriesContactEnumsTypeTelephone), string numero = null)
        {
            // typeTelephone is a non-nullable parameter, so this constructor always sets
            // TypeTelephone, to the enum's default when omitted. Only the parameterless
            // constructor leaves it null.
            this.Numero = numero;
            this.TypeTelephone = typeTelephone;
        }
        
        /// <summary>
        /// Le type de téléphone.
        /// </summary>
        /// <value>Le type de téléphone.</value>
        [DataMember(Name="typeTelephone", EmitDefaultValue=false)]
        public ClientQueriesContactEnumsTypeTelephone? TypeTelephone { get; set; }
        /// <summary>
        /// Le numéro du téléphone.
        /// </summary>
        /// <value>Le numéro du téléphone.</value>
        [DataMember(Name="numero", EmitDefaultValue=true)]
        public string Numero { get; set; }

        /// <summary>Returns the string presentation of the object</summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ClientQueriesContactTelephoneDto {\n");
            // A null TypeTelephone prints as an empty value, and a set one prints its enum name.
            sb.Append("  TypeTelephone: ").Append(TypeTelephone).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // TypeTelephone has EmitDefaultValue=false, so both null and the enum's default value
            // are left out of the JSON. A null Numero is still written, as null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ClientQueriesContactTelephoneDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesContactTelephoneDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesContactTelephoneDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesContactTelephoneDto input)
        {
            if (input == null)
                return false;

            // TypeTelephone compares by enum value and Numero ordinally, and two nulls match.
            return 
                (
                    this.TypeTelephone == input.TypeTelephone ||
                    (this.TypeTelephone != null &&
                    this.TypeTelephone.Equals(input.TypeTelephone))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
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
                // With both members null the hash is 41. Each member that is set adds one
                // multiply-by-59 step.
                int hashCode = 41;
                if (this.TypeTelephone != null)
                    hashCode = hashCode * 59 + this.TypeTelephone.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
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
            // Always succeeds, so no number format is checked here.
            yield break;
        }
    }
}
