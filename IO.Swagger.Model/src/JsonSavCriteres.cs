using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSavCriteres
    /// </summary>
    [DataContract]
    public class JsonSavCriteres : IEquatable<JsonSavCriteres>, IValidatableObject
    {
        /// <summary>
        /// The type declares no members, so every instance has the same state, ToString prints only
        /// the class line, and ToJson writes "{}".
        /// </summary>
        public JsonSavCriteres()
        {
        }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSavCriteres {\n");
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
            return this.Equals(input as JsonSavCriteres);
        }

        /// <summary>
        /// Returns true if JsonSavCriteres instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSavCriteres to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSavCriteres input)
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
            // With no members to mix in, every instance hashes to 41.
            unchecked // Overflow is fine, just wrap
            {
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
            // This method reports nothing, and there are no properties to annotate, so
            // DataAnnotations validation finds no error.
            yield break;
        }
    }
}
