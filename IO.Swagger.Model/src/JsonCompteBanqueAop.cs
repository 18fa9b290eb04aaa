using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCompteBanqueAop
    /// </summary>
    [DataContract]
    public class JsonCompteBanqueAop : IEquatable<JsonCompteBanqueAop>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCompteBanqueAop" /> class.
        /// </summary>
        /// <param name="codeBanque">CodeBanque.</param>
        /// <param name="codeGuichet">CodeGuichet.</param>
        /// <param name="compte">Compte.</param>
        /// <param name="libelleBanque">LibelleBanque.</param>
        public JsonCompteBanqueAop(string codeBanque = default(string), string codeGuichet = default(string), string compte = default(string), string libelleBanque = default(string))
        {
            // All four members are strings, kept exactly as given. Leading zeros and spacing in
            // the bank and branch codes survive serialisation unchanged.
            this.CodeBanque = codeBanque;
            this.CodeGuichet = codeGuichet;
            this.Compte = compte;
            this.LibelleBanque = libelleBanque;
        }
        
        /// <summary>
        /// Gets or Sets CodeBanque
        /// </summary>
        [DataMember(Name="codeBanque", EmitDefaultValue=false)]
        public string CodeBanque { get; set; }

        /// <summary>
        /// Gets or Sets CodeGuichet
        /// </summary>
        [DataMember(Name="codeGuichet", EmitDefaultValue=false)]
        public string CodeGuichet { get; set; }

        /// <summary>
        /// Gets or Sets Compte
        /// </summary>
        [DataMember(Name="compte", EmitDefaultValue=false)]
        public string Compte { get; set; }

        /// <summary>
        /// Gets or Sets LibelleBanque
        /// </summary>
        [DataMember(Name="libelleBanque", EmitDefaultValue=false)]
        public string LibelleBanque { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCompteBanqueAop {\n");
            // Every member is written out in full, including Compte, with null members printed as
            // an empty value.
            sb.Append("  CodeBanque: ").Append(CodeBanque).Append("\n");
            sb.Append("  CodeGuichet: ").Append(CodeGuichet).Append("\n");
            sb.Append("  Compte: ").Append(Compte).Append("\n");
            sb.Append("  LibelleBanque: ").Append(LibelleBanque).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Unset members are omitted from the JSON. An instance with only CodeBanque and Compte
            // set carries just those two keys.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast yields null for null or for another type, and either case compares unequal.
            return this.Equals(input as JsonCompteBanqueAop);
        }

        /// <summary>
        /// Returns true if JsonCompteBanqueAop instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCompteBanqueAop to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCompteBanqueAop input)
        {
            if (input == null)
                return false;

            // The codes compare as text, ordinally. "0123" and "123" are unequal, as are values
            // that differ only in case or a trailing space.
            return 
                (
                    this.CodeBanque == input.CodeBanque ||
                    (this.CodeBanque != null &&
                    this.CodeBanque.Equals(input.CodeBanque))
                ) && 
                (
                    this.CodeGuichet == input.CodeGuichet ||
                    (this.CodeGuichet != null &&
                    this.CodeGuichet.Equals(input.CodeGuichet))
                ) && 
                (
                    this.Compte == input.Compte ||
                    (this.Compte != null &&
                    this.Compte.Equals(input.Compte))
                ) && 
                (
                    this.LibelleBanque == input.LibelleBanque ||
                    (this.LibelleBanque != null &&
                    this.LibelleBanque.Equals(input.LibelleBanque))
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
                // Null members are skipped, so an instance with nothing set hashes to 41. With
                // CodeBanque hashing to a and CodeGuichet to b, and the rest null, the result is
                // (41 * 59 + a) * 59 + b, taken with wrapping arithmetic.
                int hashCode = 41;
                if (this.CodeBanque != null)
                    hashCode = hashCode * 59 + this.CodeBanque.GetHashCode();
                if (this.CodeGuichet != null)
                    hashCode = hashCode * 59 + this.CodeGuichet.GetHashCode();
                if (this.Compte != null)
                    hashCode = hashCode * 59 + this.Compte.GetHashCode();
                if (this.LibelleBanque != null)
                    hashCode = hashCode * 59 + this.LibelleBanque.GetHashCode();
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
            // No member is checked for presence or format, so any combination of codes passes
            // validation.
            yield break;
        }
    }
}
