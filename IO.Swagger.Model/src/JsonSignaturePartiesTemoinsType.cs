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
    /// JsonSignaturePartiesTemoinsType
    /// </summary>
    [DataContract]
    public class JsonSignaturePartiesTemoinsType :  IEquatable<JsonSignaturePartiesTemoinsType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSignaturePartiesTemoinsType" /> class.
        /// </summary>
        /// <param name="signaturePartieTemoin">signaturePartieTemoin.</param>
        public JsonSignaturePartiesTemoinsType(List<JsonSignaturePartieTemoinType> signaturePartieTemoin = default(List<JsonSignaturePartieTemoinType>))
        {
            // The list is stored as passed, not copied, so edits made through the caller's
            // reference affect this instance.
            this.SignaturePartieTemoin = signaturePartieTemoin;
        }
        
        /// <summary>
        /// Gets or Sets SignaturePartieTemoin
        /// </summary>
        [DataMember(Name="SignaturePartieTemoin", EmitDefaultValue=false)]
        public List<JsonSignaturePartieTemoinType> SignaturePartieTemoin { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSignaturePartiesTemoinsType {\n");
            // The list appends as its type name rather than listing the witnesses.
            sb.Append("  SignaturePartieTemoin: ").Append(SignaturePartieTemoin).Append("\n");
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
            return this.Equals(input as JsonSignaturePartiesTemoinsType);
        }

        /// <summary>
        /// Returns true if JsonSignaturePartiesTemoinsType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSignaturePartiesTemoinsType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSignaturePartiesTemoinsType input)
        {
            if (input == null)
                return false;

            // SequenceEqual compares items in order with the default comparer, which for
            // JsonSignaturePartieTemoinType uses its field-by-field Equals. Two lists holding the
            // same entries in a different order are unequal, and null differs from an empty list.
            return 
                (
                    this.SignaturePartieTemoin == input.SignaturePartieTemoin ||
                    this.SignaturePartieTemoin != null &&
                    input.SignaturePartieTemoin != null &&
                    this.SignaturePartieTemoin.SequenceEqual(input.SignaturePartieTemoin)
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
                // A wrapper with no list hashes to 41.
                var hashCode = 41;
                if (this.SignaturePartieTemoin != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SignaturePartieTemoin);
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
            // Nothing is checked, so an empty or null list is valid.
            yield break;
        }
    }
}
