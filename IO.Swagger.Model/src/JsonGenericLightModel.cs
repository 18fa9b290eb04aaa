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
    /// JsonGenericLightModel
    /// </summary>
    [DataContract]
        public class JsonGenericLightModel :  IEquatable<JsonGenericLightModel>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonGenericLightModel" /> class.
        /// </summary>
        public JsonGenericLightModel()
        {
        }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // There are no members, so every instance prints just the class header and the closing
            // brace.
            var sb = new StringBuilder();
            sb.Append("class JsonGenericLightModel {\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // No DataMember properties exist, so every instance serializes to an empty object,
            // "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as-cast turns null or an object of another type into null before the typed
            // overload is called.
            return this.Equals(input as JsonGenericLightModel);
        }

        /// <summary>
        /// Returns true if JsonGenericLightModel instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonGenericLightModel to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonGenericLightModel input)
        {
            if (input == null)
                return false;

            return true;
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // There is nothing to mix in, so every instance hashes to the seed, 41.
                int hashCode = 41;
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
            // This is an empty iterator. With no members there is no rule to check.
            yield break;
        }
    }
}
