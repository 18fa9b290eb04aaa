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
    /// typeActeMultiSPF
    /// </summary>
    [DataContract]
    public class JsonTypeActeMultiSPF : IEquatable<JsonTypeActeMultiSPF>, IValidatableObject
    {
        public JsonTypeActeMultiSPF() { }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // With no members, the text is always just the class header and its closing brace.
            sb.Append("class JsonTypeActeMultiSPF {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // With no data members, this serializes to an empty JSON object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonTypeActeMultiSPF);
        }

        /// <summary>
        /// Returns true if JsonTypeActeMultiSPF instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonTypeActeMultiSPF to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonTypeActeMultiSPF input)
        {
            // A null argument compares unequal, including one that comes from a failed cast in
            // Equals(object).
            if (input == null)
                return false;
            return 
                true
                ;
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Every instance hashes to 41 because there are no fields to mix in.
            int hashCode = 41;
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No constraints, so validation always yields no errors.
            yield break;
        }
    }
}
