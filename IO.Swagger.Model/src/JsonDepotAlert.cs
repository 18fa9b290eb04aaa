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
    /// Model with no properties. It serializes to an empty JSON object, prints no fields, and every
    /// instance equals every other.
    /// </summary>
    [DataContract]
    public class JsonDepotAlert :  IEquatable<JsonDepotAlert>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepotAlert" /> class.
        /// </summary>
        public JsonDepotAlert()
        {
        }
        
        
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDepotAlert {\n");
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
            return this.Equals(input as JsonDepotAlert);
        }
        /// <summary>
        /// Returns true if JsonDepotAlert instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepotAlert to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepotAlert input)
        {
            if (input == null)
                return false;

            // With no fields to compare, any non-null JsonDepotAlert counts as equal.
            return 
                true;
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // Every instance returns the constant 41. This matches Equals, which treats all
                // instances as equal.
                int hashCode = 41;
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
            yield break;
        }
    }

}
