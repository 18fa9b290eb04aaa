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
    /// Référence à un élèment de type JSON
    /// </summary>
    [DataContract]
    public partial class JsonElementReferenceType :  IEquatable<JsonElementReferenceType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonElementReferenceType" /> class.
        /// </summary>
        /// <param name="_ref">Identifiant d&#39;une référence le &#x3D; nom de la bal du Pvi f &#x3D; identifiant du pvi t &#x3D; identifiant de la version du pvi v &#x3D; nom du champs JSON.</param>
        public JsonElementReferenceType(string _ref = default(string))
        {
            // The parameter has a leading underscore because ref is a C# keyword. The JSON key is
            // still "ref". The value is stored unchecked, and a null Ref is omitted from the JSON.
            this.Ref = _ref;
        }
        
        /// <summary>
        /// Identifiant d&#39;une référence le &#x3D; nom de la bal du Pvi f &#x3D; identifiant du pvi t &#x3D; identifiant de la version du pvi v &#x3D; nom du champs JSON
        /// </summary>
        /// <value>Identifiant d&#39;une référence le &#x3D; nom de la bal du Pvi f &#x3D; identifiant du pvi t &#x3D; identifiant de la version du pvi v &#x3D; nom du champs JSON</value>
        [DataMember(Name="ref", EmitDefaultValue=false)]
        public string Ref { get; set; }

        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonElementReferenceType {\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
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
            return this.Equals(input as JsonElementReferenceType);
        }

        /// <summary>
        /// Returns true if JsonElementReferenceType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonElementReferenceType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonElementReferenceType input)
        {
            if (input == null)
                return false;

            // Ref is compared as a whole string, ordinally and case-sensitively, with no parsing
            // of its parts. References that differ only in case or spacing are therefore unequal.
            // Two nulls are equal.
            return 
                (
                    this.Ref == input.Ref ||
                    (this.Ref != null &&
                    this.Ref.Equals(input.Ref))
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
                // A null Ref hashes to 41. Otherwise the hash is 41 * 59 + Ref.GetHashCode(), that
                // is 2419 plus the string hash. String hashes can differ between processes on some
                // runtimes, so these values should not be stored or sent.
                int hashCode = 41;
                if (this.Ref != null)
                    hashCode = hashCode * 59 + this.Ref.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No format check is made on Ref, so any string or null passes.
            yield break;
        }
    }
}
