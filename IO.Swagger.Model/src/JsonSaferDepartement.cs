using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSaferDepartement
    /// </summary>
    [DataContract]
    public class JsonSaferDepartement : IEquatable<JsonSaferDepartement>, IValidatableObject
    {
        /// <summary>
        /// Holds no data members, so every instance carries the same empty state.
        /// </summary>
        public JsonSaferDepartement()
        {
        }
        

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints only the class header and closing brace.
            var sb = new StringBuilder();
            sb.Append("class JsonSaferDepartement {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // With no DataMember properties, Newtonsoft.Json writes an empty object, "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSaferDepartement);
        }

        /// <summary>
        /// Returns true if JsonSaferDepartement instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSaferDepartement to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSaferDepartement input)
        {
            if (input == null)
                return false;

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
                // With no fields to fold in, every instance hashes to 41.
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
            // Nothing to check, so validation always passes.
            yield break;
        }
    }
}
