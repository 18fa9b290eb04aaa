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
        public class JsonDigestMethodTypeXmldsigCoreSchema :  IEquatable<JsonDigestMethodTypeXmldsigCoreSchema>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDigestMethodTypeXmldsigCoreSchema" /> class.
        /// </summary>
        /// <param name="content">content.</param>
        /// <param name="algorithm">algorithm.</param>
        public JsonDigestMethodTypeXmldsigCoreSchema(List<object> content = default(List<object>), string algorithm = default(string))
        {
            // Both arguments are optional. The Content list is kept by reference, not copied.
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
            // A null member prints as an empty value after its label. Content prints the List<T>
            // type name, not the items it holds.
            var sb = new StringBuilder();
            sb.Append("class JsonDigestMethodTypeXmldsigCoreSchema {\n");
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
            // The key for Algorithm is "Algorithm", capitalized as in its DataMember name, while
            // the key for Content is lowercase. Members equal to their default are left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // This cast accepts only JsonDigestMethodTypeXmldsigCoreSchema and derived types. A
            // JsonDigestMethodType with the same values still compares unequal.
            return Equals(input as JsonDigestMethodTypeXmldsigCoreSchema);
        }

        /// <summary>
        /// Returns true if JsonDigestMethodTypeXmldsigCoreSchema instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDigestMethodTypeXmldsigCoreSchema to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDigestMethodTypeXmldsigCoreSchema input)
        {
            if (input == null)
                return false;

            // For Content, two nulls are equal and exactly one null is unequal. Otherwise the
            // items must be equal in the same order. Algorithm is compared ordinally and is
            // case-sensitive.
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
                // Seed 41, multiplier 59, and each field is skipped when null. With both fields
                // set, the hash is (2419 + c)*59 + a = 142721 + 59*c + a.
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
            // This method always yields an empty sequence, so validation never reports an error.
            yield break;
        }
    }

}
