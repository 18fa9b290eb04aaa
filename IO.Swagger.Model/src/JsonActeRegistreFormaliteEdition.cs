using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Résultat (pdfFlyy) telechargement fichier YD
    /// </summary>
    [DataContract]
    public partial class JsonActeRegistreFormaliteEdition : IEquatable<JsonActeRegistreFormaliteEdition>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeRegistreFormaliteEdition" /> class.
        /// </summary>
        public JsonActeRegistreFormaliteEdition()
        {
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The class declares no data members, so the text is always the header line and the
            // closing brace.
            var sb = new StringBuilder();
            sb.Append("class JsonActeRegistreFormaliteEdition {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // With DataContract and no DataMember, Newtonsoft writes no properties, and the result
            // is always "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActeRegistreFormaliteEdition);
        }

        /// <summary>
        /// Returns true if JsonActeRegistreFormaliteEdition instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeRegistreFormaliteEdition to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeRegistreFormaliteEdition input)
        {
            // A null argument is never equal.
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
                // There are no fields to fold in, so every instance hashes to 41.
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
            // There is nothing to check, and no results are ever yielded.
            yield break;
        }
    }

}
