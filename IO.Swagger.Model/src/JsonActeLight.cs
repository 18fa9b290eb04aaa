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
    /// Value record for a deed summary. Newtonsoft.Json treats DataContract as opt-in, so only
    /// members marked DataMember are read or written, under the names given there. A new property
    /// needs its own DataMember and a matching clause in Equals, GetHashCode and ToString.
    /// </summary>
    [DataContract]
    public class JsonActeLight : IEquatable<JsonActeLight>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeLight" /> class.
        /// </summary>
        /// <param name="natureLibelle">natureLibelle.</param>
        /// <param name="situation">situation.</param>
        /// <param name="signatureDate">signatureDate.</param>
        /// <param name="datePrevisionnelle">datePrevisionnelle.</param>
        public JsonActeLight(string natureLibelle = default(string), JsonSituation situation = default(JsonSituation), string signatureDate = default(string), string datePrevisionnelle = default(string))
        {
            // Nothing is checked here and every argument is optional, so new JsonActeLight()
            // leaves all four fields null.
            this.NatureLibelle = natureLibelle;
            this.Situation = situation;
            this.SignatureDate = signatureDate;
            this.DatePrevisionnelle = datePrevisionnelle;
        }
        
        /// <summary>
        /// Gets or Sets NatureLibelle
        /// </summary>
        [DataMember(Name="natureLibelle", EmitDefaultValue=false)]
        public string NatureLibelle { get; set; }

        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public JsonSituation Situation { get; set; }

        /// <summary>
        /// Gets or Sets SignatureDate
        /// </summary>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }

        /// <summary>
        /// Gets or Sets DatePrevisionnelle
        /// </summary>
        [DataMember(Name="datePrevisionnelle", EmitDefaultValue=false)]
        public string DatePrevisionnelle { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActeLight {\n");
            sb.Append("  NatureLibelle: ").Append(NatureLibelle).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            sb.Append("  DatePrevisionnelle: ").Append(DatePrevisionnelle).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // EmitDefaultValue=false leaves null members out, so an instance with every field null
            // serialises to {}.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActeLight);
        }

        /// <summary>
        /// Returns true if JsonActeLight instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeLight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeLight input)
        {
            if (input == null)
                return false;
            // For strings, == is an ordinal, case-sensitive comparison that is also true when both
            // sides are null, so "Acte" and "acte" differ. Equals is reached only when this side
            // is non-null.
            return 
                (
                    this.NatureLibelle == input.NatureLibelle ||
                    (this.NatureLibelle != null &&
                    this.NatureLibelle.Equals(input.NatureLibelle))
                ) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                ) && 
                (
                    this.SignatureDate == input.SignatureDate ||
                    (this.SignatureDate != null &&
                    this.SignatureDate.Equals(input.SignatureDate))
                ) && 
                (
                    this.DatePrevisionnelle == input.DatePrevisionnelle ||
                    (this.DatePrevisionnelle != null &&
                    this.DatePrevisionnelle.Equals(input.DatePrevisionnelle))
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
                var hashCode = 41;
                // Null fields are skipped rather than hashed. Two records that each set a
                // different single field to the same string hash alike, and Equals still separates
                // them.
                if (this.NatureLibelle != null)
                    hashCode = hashCode * 59 + this.NatureLibelle.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                if (this.SignatureDate != null)
                    hashCode = hashCode * 59 + this.SignatureDate.GetHashCode();
                if (this.DatePrevisionnelle != null)
                    hashCode = hashCode * 59 + this.DatePrevisionnelle.GetHashCode();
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
            // Nothing is yielded, so Validator reports no errors for this type and the date
            // strings are never checked for format.
            yield break;
        }
    }
}
