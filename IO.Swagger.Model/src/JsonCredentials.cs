using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCredentials
    /// </summary>
    [DataContract]
        public class JsonCredentials : IEquatable<JsonCredentials>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCredentials" /> class.
        /// </summary>
        /// <param name="identifier">Identifier.</param>
        /// <param name="privateKey">PrivateKey.</param>
        public JsonCredentials(string identifier = default(string), string privateKey = default(string))
        {
            // Both values are stored as given, with no trimming and no check for null or empty.
            this.Identifier = identifier;
            this.PrivateKey = privateKey;
        }
        
        /// <summary>
        /// Gets or Sets Identifier
        /// </summary>
        [DataMember(Name="identifier", EmitDefaultValue=false)]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or Sets PrivateKey
        /// </summary>
        [DataMember(Name="privateKey", EmitDefaultValue=false)]
        public string PrivateKey { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCredentials {\n");
            sb.Append("  Identifier: ").Append(Identifier).Append("\n");
            // PrivateKey is appended as stored, so the returned text contains the key in full.
            sb.Append("  PrivateKey: ").Append(PrivateKey).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON likewise carries "identifier" and "privateKey" with their values. A null
            // value is omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonCredentials);
        }

        /// <summary>
        /// Returns true if JsonCredentials instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCredentials to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCredentials input)
        {
            if (input == null)
                return false;

            // Both fields compare ordinally and case-sensitively, so identifiers differing only in
            // letter case are unequal.
            return 
                (
                    this.Identifier == input.Identifier ||
                    (this.Identifier != null &&
                    this.Identifier.Equals(input.Identifier))
                ) && 
                (
                    this.PrivateKey == input.PrivateKey ||
                    (this.PrivateKey != null &&
                    this.PrivateKey.Equals(input.PrivateKey))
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
                // With both fields null the hash is 41. With only Identifier set it is 2419 plus
                // that string's hash.
                int hashCode = 41;
                if (this.Identifier != null)
                    hashCode = hashCode * 59 + this.Identifier.GetHashCode();
                if (this.PrivateKey != null)
                    hashCode = hashCode * 59 + this.PrivateKey.GetHashCode();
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
            // No checks are made, so credentials with either field null or empty pass.
            yield break;
        }
    }
}
