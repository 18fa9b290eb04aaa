using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// Structure, instance de type xs:any, qui identifie  l&#x27;algorithme de condensation utilisé pour les calculs de condensé.
    /// </summary>
    [DataContract]
        public class JsonDigestMethodType :  IEquatable<JsonDigestMethodType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDigestMethodType" /> class.
        /// </summary>
        /// <param name="content">content.</param>
        /// <param name="algorithm">algorithm.</param>
        public JsonDigestMethodType(List<object> content = default(List<object>), string algorithm = default(string))
        {
            // Both arguments are optional. Content is stored by reference, not copied, so later
            // changes through the caller's reference are seen here.
            this.Content = content;
            this.Algorithm = algorithm;
        }

        /// <summary>
        /// Gets or Sets Content
        /// </summary>
        [DataMember(Name="content", EmitDefaultValue=false)]
        public List<object> Content { get; set; }

        /// <summary>
        /// Gets or Sets Algorithm
        /// </summary>
        [DataMember(Name="Algorithm", EmitDefaultValue=false)]
        public string Algorithm { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Content prints through List<T>.ToString, which gives the type name and not the
            // items. A null Algorithm appends nothing after its label.
            var sb = new StringBuilder();
            sb.Append("class JsonDigestMethodType {\n");
            sb.Append("  Content: ").Append(Content).Append("\n");
            sb.Append("  Algorithm: ").Append(Algorithm).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The Algorithm member serializes under the key "Algorithm", with a capital A as set
            // by its DataMember name. Changing that name changes the JSON key. Null members are
            // not written.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object that is not a JsonDigestMethodType, becomes null
            // through the "as" cast and compares unequal.
            return Equals(input as JsonDigestMethodType);
        }

        /// <summary>
        /// Returns true if JsonDigestMethodType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDigestMethodType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDigestMethodType input)
        {
            if (input == null)
                return false;

            // For Content, two nulls are equal and exactly one null is unequal. Otherwise the
            // items must match one by one, in order. Algorithm uses ordinal, case-sensitive string
            // equality, so values differing only in case are unequal.
            return 
                (
                    this.Content == input.Content ||
                    this.Content != null &&
                    input.Content != null &&
                    this.Content.SequenceEqual(input.Content)
                ) && 
                (
                    this.Algorithm == input.Algorithm ||
                    (this.Algorithm != null &&
                    this.Algorithm.Equals(input.Algorithm))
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
                // Seed 41, multiplier 59, and null fields are skipped. With only Algorithm set,
                // the hash is 41*59 + h = 2419 + h, where h is the string's hash.
                int hashCode = 41;
                // Content (List<object>) 
                if (this.Content != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Content);
                // Algorithm (string) 
                if (this.Algorithm != null)
                    hashCode = (hashCode * 59) + this.Algorithm.GetHashCode();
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
            // Always yields nothing, so validation never fails for this object.
            yield break;
        }
    }

}
