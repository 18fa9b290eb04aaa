using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonFormulaire2048IMMType
    /// </summary>
    [DataContract]
        public class JsonFormulaire2048IMMType :  IEquatable<JsonFormulaire2048IMMType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFormulaire2048IMMType" /> class.
        /// </summary>
        /// <param name="elementsCommuns">ElementsCommuns.</param>
        public JsonFormulaire2048IMMType(JsonElementsCommuns elementsCommuns = null)
        {
            // This is the only member, and it is stored as given. Null leaves the key out of the
            // JSON.
            this.ElementsCommuns = elementsCommuns;
        }
        
        /// <summary>
        /// Gets or Sets ElementsCommuns
        /// </summary>
        [DataMember(Name="elements-communs", EmitDefaultValue=false)]
        public JsonElementsCommuns ElementsCommuns { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonFormulaire2048IMMType {\n");
            sb.Append("  ElementsCommuns: ").Append(ElementsCommuns).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The key is the hyphenated "elements-communs" taken from the DataMember name, not the
            // property name. A null ElementsCommuns gives "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonFormulaire2048IMMType);
        }

        /// <summary>
        /// Returns true if JsonFormulaire2048IMMType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFormulaire2048IMMType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFormulaire2048IMMType input)
        {
            if (input == null)
                return false;

            // The forms are equal when both ElementsCommuns are null, both are the same instance,
            // or JsonElementsCommuns.Equals agrees.
            return 
                (
                    this.ElementsCommuns == input.ElementsCommuns ||
                    (this.ElementsCommuns != null &&
                    this.ElementsCommuns.Equals(input.ElementsCommuns))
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
                // With ElementsCommuns null the hash is 41. Otherwise it is 41 * 59 + e = 2419 +
                // e, where e is that object's hash.
                int hashCode = 41;
                if (this.ElementsCommuns != null)
                    hashCode = hashCode * 59 + this.ElementsCommuns.GetHashCode();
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
            // No rule is checked here, and ElementsCommuns is not validated from this method.
            yield break;
        }
    }
}
